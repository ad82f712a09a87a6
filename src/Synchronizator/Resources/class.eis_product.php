<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_product` (
	`eis_productid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_companyid` int(11) NOT NULL,
	`eis_vatcodeid` int(11) NOT NULL,
	`vouchernr` varchar(255) NOT NULL,
	`name` varchar(255) NOT NULL,
	`package` int(11) NOT NULL,
	`pricevatmst` DECIMAL(10,2) NOT NULL,
	`description` TEXT NOT NULL,
	`excerpt` varchar(255) NOT NULL,
	`nicename` varchar(255) NOT NULL,
	`pricelistextid` varchar(255) NOT NULL,
	`shortdescription` TEXT NOT NULL,
	`warranty` varchar(255) NOT NULL,
	`variants` varchar(255) NOT NULL, PRIMARY KEY  (`eis_productid`)) ENGINE=MyISAM;
*/

class eis_product extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_productId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_companyid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_vatcodeid" => array('db_attributes' => array("NUMERIC", "INT")),
		"vouchernr" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"package" => array('db_attributes' => array("NUMERIC", "INT")),
		"pricevatmst" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		"description" => array('db_attributes' => array("TEXT", "TEXT")),
		"excerpt" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"nicename" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"pricelistextid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"shortdescription" => array('db_attributes' => array("TEXT", "TEXT")),
		"warranty" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"variants" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
