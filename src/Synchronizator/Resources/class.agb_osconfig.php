<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_osconfig` (
	`agb_osconfigid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`gift1` varchar(255) NOT NULL,
	`gift2` varchar(255) NOT NULL,
	`gift3` varchar(255) NOT NULL,
	`gift4` varchar(255) NOT NULL,
	`gift5` varchar(255) NOT NULL,
	`gift6` varchar(255) NOT NULL,
	`gift7` varchar(255) NOT NULL,
	`gift1a` varchar(255) NOT NULL,
	`gift2a` varchar(255) NOT NULL,
	`gift3a` varchar(255) NOT NULL,
	`gift4a` varchar(255) NOT NULL,
	`gift5a` varchar(255) NOT NULL,
	`gift6a` varchar(255) NOT NULL,
	`gift7a` varchar(255) NOT NULL,
	`gift1b` varchar(255) NOT NULL,
	`gift2b` varchar(255) NOT NULL,
	`gift3b` varchar(255) NOT NULL,
	`gift4b` varchar(255) NOT NULL,
	`gift5b` varchar(255) NOT NULL,
	`gift6b` varchar(255) NOT NULL,
	`gift7b` varchar(255) NOT NULL,
	`bnadvertlink` varchar(255) NOT NULL,
	`bntoplink` varchar(255) NOT NULL,
	`bnbottomleftlink` varchar(255) NOT NULL,
	`bnbottommiddlelink` varchar(255) NOT NULL,
	`bnbottomrightlink` varchar(255) NOT NULL,
	`panelenabled` int(11) NOT NULL,
	`panelheader` varchar(255) NOT NULL,
	`paneltext` TEXT NOT NULL,
	`panelimage` varchar(255) NOT NULL, PRIMARY KEY  (`agb_osconfigid`)) ENGINE=MyISAM;
*/

class agb_osconfig extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_osconfigId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"gift1" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift2" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift3" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift4" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift5" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift6" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift7" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift1a" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift2a" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift3a" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift4a" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift5a" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift6a" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift7a" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift1b" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift2b" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift3b" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift4b" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift5b" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift6b" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"gift7b" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"bnadvertlink" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"bntoplink" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"bnbottomleftlink" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"bnbottommiddlelink" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"bnbottomrightlink" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"panelenabled" => array('db_attributes' => array("NUMERIC", "INT")),
		"panelheader" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"paneltext" => array('db_attributes' => array("TEXT", "TEXT")),
		"panelimage" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
