<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_osdatalocal` (
	`agb_osdatalocalid` int(11) NOT NULL auto_increment,
	`actkey` TEXT NOT NULL,
	`dbstatus` int(11) NOT NULL,
	`dbdate` DATETIME NOT NULL,
	`monthstamp` int(11) NOT NULL,
	`ignoreproxy` int(11) NOT NULL, PRIMARY KEY  (`agb_osdatalocalid`)) ENGINE=MyISAM;
*/

class agb_osdatalocal extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_osdatalocalId" => array('db_attributes' => array("NUMERIC", "INT")),
		"actkey" => array('db_attributes' => array("TEXT", "TEXT")),
		"dbstatus" => array('db_attributes' => array("NUMERIC", "INT")),
		"dbdate" => array('db_attributes' => array("NUMERIC", "DATETIME")),
		"monthstamp" => array('db_attributes' => array("NUMERIC", "INT")),
		"ignoreproxy" => array('db_attributes' => array("NUMERIC", "INT")),
		);
	public $pog_query;
}
?>
