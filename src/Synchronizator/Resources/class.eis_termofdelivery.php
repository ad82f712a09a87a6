<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_termofdelivery` (
	`eis_termofdeliveryid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_eshopid` int(11) NOT NULL,
	`name` varchar(255) NOT NULL, PRIMARY KEY  (`eis_termofdeliveryid`)) ENGINE=MyISAM;
*/

class eis_termofdelivery extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_termofdeliveryId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_eshopid" => array('db_attributes' => array("NUMERIC", "INT")),
		"name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
