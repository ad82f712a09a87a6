<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_vrndarekdata` (
	`agb_vrndarekdataid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`productextid` varchar(255) NOT NULL,
	`productname` varchar(255) NOT NULL,
	`platnostod` DATETIME NOT NULL,
	`platnostdo` DATETIME NOT NULL,
	`cena` DECIMAL(10,2) NOT NULL, PRIMARY KEY  (`agb_vrndarekdataid`)) ENGINE=MyISAM;
*/

class agb_vrndarekdata extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_vrndarekdataId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"productextid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"productname" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"platnostod" => array('db_attributes' => array("NUMERIC", "DATETIME")),
		"platnostdo" => array('db_attributes' => array("NUMERIC", "DATETIME")),
		"cena" => array('db_attributes' => array("NUMERIC", "DECIMAL", "10,2")),
		);
	public $pog_query;
}
?>
