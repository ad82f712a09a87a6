<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_vrnpohyb` (
	`agb_vrnpohybid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`zakaznikosobaid` varchar(255) NOT NULL,
	`pocetbodu` int(11) NOT NULL,
	`typbodu` int(11) NOT NULL, PRIMARY KEY  (`agb_vrnpohybid`)) ENGINE=MyISAM;
*/

class agb_vrnpohyb extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_vrnpohybId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"zakaznikosobaid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"pocetbodu" => array('db_attributes' => array("NUMERIC", "INT")),
		"typbodu" => array('db_attributes' => array("NUMERIC", "INT")),
		);
	public $pog_query;
}
?>
