<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_customer` (
	`eis_customerid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_companyid` int(11) NOT NULL,
	`eis_warehouseid` int(11) NOT NULL,
	`status` int(11) NOT NULL,
	`company` varchar(255) NOT NULL,
	`name` varchar(255) NOT NULL,
	`ico` varchar(255) NOT NULL,
	`dic` varchar(255) NOT NULL,
	`inv_street` varchar(255) NOT NULL,
	`inv_city` varchar(255) NOT NULL,
	`inv_zipcode` varchar(255) NOT NULL,
	`inv_phone1` varchar(255) NOT NULL,
	`inv_fax` varchar(255) NOT NULL,
	`inv_email` varchar(255) NOT NULL,
	`inv_www` varchar(255) NOT NULL,
	`del_company` varchar(255) NOT NULL,
	`del_name` varchar(255) NOT NULL,
	`del_street` varchar(255) NOT NULL,
	`del_city` varchar(255) NOT NULL,
	`del_zipcode` varchar(255) NOT NULL,
	`del_phone1` varchar(255) NOT NULL,
	`del_fax` varchar(255) NOT NULL,
	`del_email` varchar(255) NOT NULL, PRIMARY KEY  (`eis_customerid`)) ENGINE=MyISAM;
*/

class eis_customer extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_customerId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_companyid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_warehouseid" => array('db_attributes' => array("NUMERIC", "INT")),
		"status" => array('db_attributes' => array("NUMERIC", "INT")),
		"company" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"ico" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"dic" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"inv_street" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"inv_city" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"inv_zipcode" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"inv_phone1" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"inv_fax" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"inv_email" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"inv_www" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_company" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_street" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_city" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_zipcode" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_phone1" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_fax" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_email" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
