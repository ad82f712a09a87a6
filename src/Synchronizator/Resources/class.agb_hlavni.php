<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_hlavni` (
	`agb_hlavniid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`plodina` varchar(255) NOT NULL,
	`indikace` varchar(255) NOT NULL,
	`pripravek` varchar(255) NOT NULL,
	`typaplikace` varchar(255) NOT NULL,
	`mesicaplikace` varchar(255) NOT NULL,
	`davkovani` TEXT NOT NULL,
	`poznamka` TEXT NOT NULL, PRIMARY KEY  (`agb_hlavniid`)) ENGINE=MyISAM;
*/

class agb_hlavni extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_hlavniId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"plodina" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"indikace" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"pripravek" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"typaplikace" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"mesicaplikace" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"davkovani" => array('db_attributes' => array("TEXT", "TEXT")),
		"poznamka" => array('db_attributes' => array("TEXT", "TEXT")),
		);
	public $pog_query;
}
?>
