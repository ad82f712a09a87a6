<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_oskalendar` (
	`agb_oskalendarid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`datum` DATE NOT NULL,
	`svatek` int(11) NOT NULL, PRIMARY KEY  (`agb_oskalendarid`)) ENGINE=MyISAM;
*/

class agb_oskalendar extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_oskalendarId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"datum" => array('db_attributes' => array("NUMERIC", "DATE")),
		"svatek" => array('db_attributes' => array("NUMERIC", "INT")),
		);
	public $pog_query;
}
?>
