<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `sysfiles` (
	`sysfilesid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`objectname` varchar(255) NOT NULL,
	`objectid` varchar(255) NOT NULL,
	`objectattribute` varchar(255) NOT NULL,
	`attr_name` varchar(255) NOT NULL,
	`filename` varchar(255) NOT NULL,
	`content` BLOB NOT NULL, PRIMARY KEY  (`sysfilesid`)) ENGINE=MyISAM;
*/

class sysfiles extends POG_Base
{
	public $pog_attribute_type = array(
		"sysfilesId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"objectname" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"objectid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"objectattribute" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"attr_name" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"filename" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"content" => array('db_attributes' => array("BLOB", "BLOB")),
		);
	public $pog_query;
}
?>
