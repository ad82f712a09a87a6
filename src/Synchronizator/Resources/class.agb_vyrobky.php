<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_vyrobky` (
	`agb_vyrobkyid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`pripravek` varchar(255) NOT NULL,
	`popis` TEXT NOT NULL,
	`baleni` varchar(255) NOT NULL,
	`typvyrobku` varchar(255) NOT NULL,
	`kody` varchar(255) NOT NULL, PRIMARY KEY  (`agb_vyrobkyid`)) ENGINE=MyISAM;
*/

class agb_vyrobky extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_vyrobkyId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"pripravek" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"popis" => array('db_attributes' => array("TEXT", "TEXT")),
		"baleni" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"typvyrobku" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"kody" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
