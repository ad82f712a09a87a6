<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_vatcode` (
	`eis_vatcodeid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`name` varchar(255) NOT NULL,
	`percent` DECIMAL(10,2) NOT NULL, PRIMARY KEY  (`eis_vatcodeid`)) ENGINE=MyISAM;
*/

class eis_vatcode extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_vatcodeId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"percent" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		);
	public $pog_query;
}
?>
