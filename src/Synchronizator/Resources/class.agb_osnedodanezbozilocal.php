<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_osnedodanezbozilocal` (
	`agb_osnedodanezbozilocalid` int(11) NOT NULL auto_increment,
	`eis_salesorderlineextid` varchar(255) NOT NULL,
	`vlozeno` int(11) NOT NULL, PRIMARY KEY  (`agb_osnedodanezbozilocalid`)) ENGINE=MyISAM;
*/

class agb_osnedodanezbozilocal extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_osnedodanezbozilocalId" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_salesorderlineextid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"vlozeno" => array('db_attributes' => array("NUMERIC", "INT")),
		);
	public $pog_query;
}
?>
