<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_vrnnastaveni` (
	`agb_vrnnastaveniid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`koeficient` DECIMAL(10,2) NOT NULL, PRIMARY KEY  (`agb_vrnnastaveniid`)) ENGINE=MyISAM;
*/

class agb_vrnnastaveni extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_vrnnastaveniId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"koeficient" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		);
	public $pog_query;
}
?>
