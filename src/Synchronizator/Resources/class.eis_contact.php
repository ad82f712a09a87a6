<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_contact` (
	`eis_contactid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_companyid` int(11) NOT NULL,
	`surname` varchar(255) NOT NULL, PRIMARY KEY  (`eis_contactid`)) ENGINE=MyISAM;
*/

class eis_contact extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_contactId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_companyid" => array('db_attributes' => array("NUMERIC", "INT")),
		"surname" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
