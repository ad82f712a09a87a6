<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `agb_vrnproductstatusimage` (
	`agb_vrnproductstatusimageid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL, PRIMARY KEY  (`agb_vrnproductstatusimageid`)) ENGINE=MyISAM;
*/

class agb_vrnproductstatusimage extends POG_Base
{
	public $pog_attribute_type = array(
		"agb_vrnproductstatusimageId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
