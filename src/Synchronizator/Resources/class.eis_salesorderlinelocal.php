<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_salesorderlinelocal` (
	`eis_salesorderlinelocalid` int(11) NOT NULL auto_increment,
	`extid` varchar(255) NOT NULL,
	`eis_salesorderlocalid` int(11) NOT NULL,
	`eis_companyid` int(11) NOT NULL,
	`order` int(11) NOT NULL,
	`eis_productid` int(11) NOT NULL,
	`productextid` varchar(255) NOT NULL,
	`eis_unitid` int(11) NOT NULL,
	`unitextid` varchar(255) NOT NULL,
	`eis_vatcodeid` int(11) NOT NULL,
	`vatcodeextid` varchar(255) NOT NULL,
	`vat` DECIMAL(10,2) NOT NULL,
	`quantity` int(11) NOT NULL,
	`unitpricemst` DECIMAL(10,2) NOT NULL,
	`pricemst` DECIMAL(10,2) NOT NULL,
	`pricevatmst` DECIMAL(10,2) NOT NULL,
	`boducelkem` DECIMAL(10,2) NOT NULL,
	`productname` varchar(255) NOT NULL,
	`productdescription` TEXT NOT NULL, PRIMARY KEY  (`eis_salesorderlinelocalid`)) ENGINE=MyISAM;
*/

class eis_salesorderlinelocal extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_salesorderlinelocalId" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_salesorderlocalid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_companyid" => array('db_attributes' => array("NUMERIC", "INT")),
		"order" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_productid" => array('db_attributes' => array("NUMERIC", "INT")),
		"productextid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_unitid" => array('db_attributes' => array("NUMERIC", "INT")),
		"unitextid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_vatcodeid" => array('db_attributes' => array("NUMERIC", "INT")),
		"vatcodeextid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"vat" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"quantity" => array('db_attributes' => array("NUMERIC", "INT")),
		"unitpricemst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"pricemst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"pricevatmst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"boducelkem" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"productname" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"productdescription" => array('db_attributes' => array("TEXT", "TEXT")),
		);
	public $pog_query;
}
?>
