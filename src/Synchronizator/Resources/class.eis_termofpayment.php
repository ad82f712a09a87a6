<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_termofpayment` (
	`eis_termofpaymentid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL, PRIMARY KEY  (`eis_termofpaymentid`)) ENGINE=MyISAM;
*/

class eis_termofpayment extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_termofpaymentId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		);
	public $pog_query;
}
?>
