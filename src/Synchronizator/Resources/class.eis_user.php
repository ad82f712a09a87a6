<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_user` (
	`eis_userid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_companyid` int(11) NOT NULL,
	`eis_customerid` int(11) NOT NULL,
	`eis_contactid` int(11) NOT NULL,
	`function` varchar(255) NOT NULL, PRIMARY KEY  (`eis_userid`)) ENGINE=MyISAM;
*/

class eis_user extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_userId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_companyid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_customerid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_contactid" => array('db_attributes' => array("NUMERIC", "INT")),
		"function" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
