<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_warehouse` (
	`eis_warehouseid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`name` varchar(255) NOT NULL,
	`description` varchar(255) NOT NULL, PRIMARY KEY  (`eis_warehouseid`)) ENGINE=MyISAM;
*/

class eis_warehouse extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_warehouseId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"description" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
