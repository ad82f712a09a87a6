<?php
/*
	This SQL query will create the table to store your object.

	CREATE TABLE `eis_product_categories` (
	`eis_product_categoriesid` int(11) NOT NULL auto_increment,
	`evidioid` int(11) NOT NULL,
	`extid` varchar(255) NOT NULL,
	`eis_companyid` int(11) NOT NULL,
	`eis_productid` int(11) NOT NULL,
	`eis_categoryid` int(11) NOT NULL, PRIMARY KEY  (`eis_product_categoriesid`)) ENGINE=MyISAM;
*/

class eis_product_categories extends POG_Base
{
	public $pog_attribute_type = array(
		"eis_product_categoriesId" => array('db_attributes' => array("NUMERIC", "INT")),
		"evidioid" => array('db_attributes' => array("NUMERIC", "INT")),
		"extid" => array('db_attributes' => array("TEXT", "VARCHAR", "255")),
		"eis_companyid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_productid" => array('db_attributes' => array("NUMERIC", "INT")),
		"eis_categoryid" => array('db_attributes' => array("NUMERIC", "INT")),
		);
	public $pog_query;
}
?>
