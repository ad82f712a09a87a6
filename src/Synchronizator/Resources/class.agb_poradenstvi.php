<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_poradenstvi` (
	`agb_poradenstviid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`porplodina` varchar(255) NOT NULL,
	`pormesic` varchar(255) NOT NULL,
	`porcinnosti` TEXT NOT NULL,
	`porvyrobky` TEXT NOT NULL, PRIMARY KEY  (`agb_poradenstviid`)) ENGINE=MyISAM;
*/

class agb_poradenstvi extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_poradenstviId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"porplodina" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"pormesic" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"porcinnosti" => array('db_attributes' => array("TEXT", "TEXT")),
		"porvyrobky" => array('db_attributes' => array("TEXT", "TEXT")),
		);
	public $pog_query;
}
?>
