<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_vrnbodovycenik` (
	`agb_vrnbodovycenikid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`mothercustomerextid` varchar(255) NOT NULL,
	`productextid` varchar(255) NOT NULL,
	`pocetbodu` int(11) NOT NULL, PRIMARY KEY  (`agb_vrnbodovycenikid`)) ENGINE=MyISAM;
*/

class agb_vrnbodovycenik extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_vrnbodovycenikId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"mothercustomerextid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"productextid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"pocetbodu" => array('db_attributes' => array("NUMERIC", "INT")),
		);
	public $pog_query;
}
?>
