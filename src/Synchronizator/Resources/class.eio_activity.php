<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eio_activity` (
	`eio_activityid` int(11) NOT NULL auto_increment,
	`date` DATETIME NOT NULL,
	`module` varchar(255) NOT NULL,
	`type` varchar(255) NOT NULL,
	`status` int(11) NOT NULL,
	`param` TEXT NOT NULL,
	`run` DATE NOT NULL,
	`message` TEXT NOT NULL, PRIMARY KEY  (`eio_activityid`)) ENGINE=MyISAM;
*/

class eio_activity extends POG_Base
{
	public $pog_attribute_type = array(
		"eio_activityId" => array('db_attributes' => array("NUMERIC", "INT")),
		"date" => array('db_attributes' => array("NUMERIC", "DATETIME")),
		"module" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"type" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"status" => array('db_attributes' => array("NUMERIC", "INT")),
		"param" => array('db_attributes' => array("TEXT", "TEXT")),
		"run" => array('db_attributes' => array("NUMERIC", "DATE")),
		"message" => array('db_attributes' => array("TEXT", "TEXT")),
		);
	public $pog_query;
}
?>
