<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_vrnpodpora` (
	`agb_vrnpodporaid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`typ` int(11) NOT NULL,
	`nazev` varchar(255) NOT NULL,
	`datum` DATE NOT NULL, PRIMARY KEY  (`agb_vrnpodporaid`)) ENGINE=MyISAM;
*/

class agb_vrnpodpora extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_vrnpodporaId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"typ" => array('db_attributes' => array("NUMERIC", "INT")),
		"nazev" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"datum" => array('db_attributes' => array("NUMERIC", "DATE")),
		);
	public $pog_query;
}
?>
