<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_pricelist` (
	`eis_pricelistid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_companyid` int(11) NOT NULL,
	`eis_customerid` int(11) NOT NULL,
	`eis_productid` int(11) NOT NULL,
	`eis_warehouseid` int(11) NOT NULL,
	`pricemst` DECIMAL(10,2) NOT NULL, PRIMARY KEY  (`eis_pricelistid`)) ENGINE=MyISAM;
*/

class eis_pricelist extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_pricelistId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_companyid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_customerid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_productid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_warehouseid" => array('db_attributes' => array("NUMERIC", "INT")),
		"pricemst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		);
	public $pog_query;
}
?>
