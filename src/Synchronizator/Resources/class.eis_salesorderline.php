<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_salesorderline` (
	`eis_salesorderlineid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_salesorderid` int(11) NOT NULL,
	`varchar01` varchar(255) NOT NULL,
	`eis_productid` int(11) NOT NULL,
	`productextid` varchar(255) NOT NULL,
	`eis_unitid` int(11) NOT NULL,
	`eis_vatcodeid` int(11) NOT NULL,
	`quantity` int(11) NOT NULL,
	`weight` int(11) NOT NULL,
	`unitpricemst` DECIMAL(10,2) NOT NULL,
	`pricemst` DECIMAL(10,2) NOT NULL,
	`pricevatmst` DECIMAL(10,2) NOT NULL,
	`productname` varchar(255) NOT NULL,
	`productdescription` TEXT NOT NULL, PRIMARY KEY  (`eis_salesorderlineid`)) ENGINE=MyISAM;
*/

class eis_salesorderline extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_salesorderlineId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_salesorderid" => array('db_attributes' => array("NUMERIC", "INT")),
		"varchar01" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_productid" => array('db_attributes' => array("NUMERIC", "INT")),
		"productextid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_unitid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_vatcodeid" => array('db_attributes' => array("NUMERIC", "INT")),
		"quantity" => array('db_attributes' => array("NUMERIC", "INT")),
		"weight" => array('db_attributes' => array("NUMERIC", "INT")),
		"unitpricemst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"pricemst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"pricevatmst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"productname" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"productdescription" => array('db_attributes' => array("TEXT", "TEXT")),
		);
	public $pog_query;
}
?>
