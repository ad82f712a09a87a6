<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_productstatus` (
	`eis_productstatusid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_productid` int(11) NOT NULL,
	`type` int(11) NOT NULL, PRIMARY KEY  (`eis_productstatusid`)) ENGINE=MyISAM;
*/

class eis_productstatus extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_productstatusId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_productid" => array('db_attributes' => array("NUMERIC", "INT")),
		"type" => array('db_attributes' => array("NUMERIC", "INT")),
		);
	public $pog_query;
}
?>
