<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_category` (
	`eis_categoryid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_companyid` int(11) NOT NULL,
	`eis_warehouseid` int(11) NOT NULL,
	`parentcategory` int(11) NOT NULL,
	`order` int(11) NOT NULL,
	`url` varchar(255) NOT NULL,
	`name` varchar(255) NOT NULL,
	`nicename` varchar(255) NOT NULL,
	`description` TEXT NOT NULL, PRIMARY KEY  (`eis_categoryid`)) ENGINE=MyISAM;
*/

class eis_category extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_categoryId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_companyid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_warehouseid" => array('db_attributes' => array("NUMERIC", "INT")),
		"parentcategory" => array('db_attributes' => array("NUMERIC", "INT")),
		"order" => array('db_attributes' => array("NUMERIC", "INT")),
		"url" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"nicename" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"description" => array('db_attributes' => array("TEXT", "TEXT")),
		);
	public $pog_query;
}
?>
