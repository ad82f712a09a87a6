<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_salesorder` (
	`eis_salesorderid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_customerid` int(11) NOT NULL,
	`cus_company` varchar(255) NOT NULL,
	`vouchernr` varchar(255) NOT NULL,
	`datecreated` DATE NOT NULL,
	`status` int(11) NOT NULL,
	`totalamountmst` DECIMAL(10,2) NOT NULL,
	`totalamountvatmst` DECIMAL(10,2) NOT NULL,
	`eis_termofdeliveryid` int(11) NOT NULL,
	`name` varchar(255) NOT NULL,
	`ico` varchar(255) NOT NULL,
	`dic` varchar(255) NOT NULL,
	`street` varchar(255) NOT NULL,
	`zipcode` varchar(255) NOT NULL,
	`city` varchar(255) NOT NULL,
	`cus_name` varchar(255) NOT NULL,
	`cus_ico` varchar(255) NOT NULL,
	`cus_dic` varchar(255) NOT NULL,
	`cus_street` varchar(255) NOT NULL,
	`cus_zipcode` varchar(255) NOT NULL,
	`cus_city` varchar(255) NOT NULL,
	`del_name` varchar(255) NOT NULL,
	`del_street` varchar(255) NOT NULL,
	`del_zipcode` varchar(255) NOT NULL,
	`del_city` varchar(255) NOT NULL,
	`note` TEXT NOT NULL, PRIMARY KEY  (`eis_salesorderid`)) ENGINE=MyISAM;
*/

class eis_salesorder extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_salesorderId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_customerid" => array('db_attributes' => array("NUMERIC", "INT")),
		"cus_company" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"vouchernr" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"datecreated" => array('db_attributes' => array("NUMERIC", "DATE")),
		"status" => array('db_attributes' => array("NUMERIC", "INT")),
		"totalamountmst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"totalamountvatmst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"eis_termofdeliveryid" => array('db_attributes' => array("NUMERIC", "INT")),
		"name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"ico" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"dic" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"street" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"zipcode" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"city" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"cus_name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"cus_ico" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"cus_dic" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"cus_street" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"cus_zipcode" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"cus_city" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_street" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_zipcode" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"del_city" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"note" => array('db_attributes' => array("TEXT", "TEXT")),
		);
	public $pog_query;
}
?>
