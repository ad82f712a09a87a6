<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_company` (
	`eis_companyid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`name` varchar(255) NOT NULL,
	`ico` varchar(255) NOT NULL,
	`dic` varchar(255) NOT NULL,
	`street` varchar(255) NOT NULL,
	`zipcode` varchar(255) NOT NULL,
	`city` varchar(255) NOT NULL,
	`phone1` varchar(255) NOT NULL,
	`fax` varchar(255) NOT NULL,
	`www` varchar(255) NOT NULL, PRIMARY KEY  (`eis_companyid`)) ENGINE=MyISAM;
*/

class eis_company extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_companyId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"ico" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"dic" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"street" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"zipcode" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"city" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"phone1" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"fax" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"www" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
