/*
 * Holds one row of the com_partner_event_mobile table: an event's categories, texts, dates and
 * times, images, contact and address details, coordinates and publication settings. The default
 * constructor records the table name for the base class, setFields fills the properties from a
 * DbDataReader row, and the copy constructor duplicates an existing instance field by field. The
 * distance property has no column: setFields never reads it, so it only gets a value from a caller
 * or from the copy constructor.
 */
using System;
using System.Data.Common;

namespace TaltaDex
{
	public class Com_partner_event_mobile : SKBeanBase, SKBeanInterface {
		public int id { get; set; }
		public string cate01 { get; set; }
		public string cate02 { get; set; }
		public string title { get; set; }
		public string subtitle { get; set; }
		public string content_1 { get; set; }
		public DateTime? date_start { get; set; }
		public DateTime? date_end { get; set; }
		public DateTime? time_start { get; set; }
		public DateTime? time_end { get; set; }
		public string image_1 { get; set; }
		public string image_2 { get; set; }
		public string image_3 { get; set; }
		public string search_key { get; set; }
		public bool sticky { get; set; }
		public int sortby { get; set; }
		public string name { get; set; }
		public string address { get; set; }
		public string city { get; set; }
		public string region { get; set; }
		public string state { get; set; }
		public string cap { get; set; }
		public string country { get; set; }
		public string web { get; set; }
		public string email { get; set; }
		public string mobile { get; set; }
		public string fax { get; set; }
		public string phone { get; set; }
		public double latitude { get; set; }
		public double longitude { get; set; }
		public DateTime? date_start_publication { get; set; }
		public DateTime? time_start_publication { get; set; }
		public DateTime? deadline { get; set; }
		public bool disable_date_view { get; set; }
		public string facebook { get; set; }
		public string twitter { get; set; }
		/// <summary>
		/// Not part of the table row; setFields leaves it at its current value, so any value comes
		/// from code that sets it after loading or from a copied instance.
		/// </summary>
		public double distance { get; set; }
		public Com_partner_event_mobile (){
			tableName = "com_partner_event_mobile";
		}
		/// <summary>
		/// Copies every property, including distance, from eventoOriginale; a null argument throws
		/// NullReferenceException on the first read. The members are strings, nullable DateTimes,
		/// numbers and bools, so the copy shares no mutable state with the source. A property added
		/// to the class must also be added here and in setFields.
		/// </summary>
		public Com_partner_event_mobile (Com_partner_event_mobile eventoOriginale){
			id = eventoOriginale.id;
			cate01 = eventoOriginale.cate01;
			cate02 = eventoOriginale.cate02;
			title = eventoOriginale.title;
			subtitle = eventoOriginale.subtitle;
			content_1 = eventoOriginale.content_1;
			date_start = eventoOriginale.date_start;
			date_end = eventoOriginale.date_end;
			time_start = eventoOriginale.time_start;
			time_end = eventoOriginale.time_end;
			image_1 = eventoOriginale.image_1;
			image_2 = eventoOriginale.image_2;
			image_3 = eventoOriginale.image_3;
			search_key = eventoOriginale.search_key;
			sticky = eventoOriginale.sticky;
			sortby = eventoOriginale.sortby;
			name = eventoOriginale.name;
			address = eventoOriginale.address;
			city = eventoOriginale.city;
			region = eventoOriginale.region;
			state = eventoOriginale.state;
			cap = eventoOriginale.cap;
			country = eventoOriginale.country;
			web = eventoOriginale.web;
			email = eventoOriginale.email;
			mobile = eventoOriginale.mobile;
			fax = eventoOriginale.fax;
			phone = eventoOriginale.phone;
			latitude = eventoOriginale.latitude;
			longitude = eventoOriginale.longitude;
			date_start_publication = eventoOriginale.date_start_publication;
			time_start_publication = eventoOriginale.time_start_publication;
			deadline = eventoOriginale.deadline;
			disable_date_view = eventoOriginale.disable_date_view;
			facebook = eventoOriginale.facebook;
			twitter = eventoOriginale.twitter;
			distance = eventoOriginale.distance;
		}
		/// <summary>
		/// A null reader leaves the object unchanged, and the rs[...] lookups need each named
		/// column in the result set. Text and date columns go through notNullObject with the
		/// property's current value as fallback, and numeric and boolean columns go through the
		/// typed SKUtils getters.
		/// </summary>
		public override void setFields(DbDataReader rs){
		  if (rs != null) {
			  	id= SKUtils.getDBInteger(rs,"id",id);
			  	cate01= (string) SKUtils.notNullObject(rs["cate01"],cate01);
			  	cate02= (string) SKUtils.notNullObject(rs["cate02"],cate02);
			  	title= (string) SKUtils.notNullObject(rs["title"],title);
			  	subtitle= (string) SKUtils.notNullObject(rs["subtitle"],subtitle);
			  	content_1= (string) SKUtils.notNullObject(rs["content_1"],content_1);
			  	// The cast to DateTime? accepts only a boxed DateTime or null, so a value of any
			  	// other type coming back from notNullObject makes this line throw
			  	// InvalidCastException.
			  	date_start= (DateTime?) SKUtils.notNullObject(rs["date_start"],date_start);
			  	date_end= (DateTime?) SKUtils.notNullObject(rs["date_end"],date_end);
			  	// time_start and time_end are read the same way as the dates, into DateTime?
			  	// values, so the time columns must also come back as DateTime objects.
			  	time_start= (DateTime?) SKUtils.notNullObject(rs["time_start"],time_start);
			  	time_end= (DateTime?) SKUtils.notNullObject(rs["time_end"],time_end);
			  	image_1= (string) SKUtils.notNullObject(rs["image_1"],image_1);
			  	image_2= (string) SKUtils.notNullObject(rs["image_2"],image_2);
			  	image_3= (string) SKUtils.notNullObject(rs["image_3"],image_3);
			  	search_key= (string) SKUtils.notNullObject(rs["search_key"],search_key);
			  	sticky= SKUtils.getDBBoolean(rs,"sticky",sticky);
			  	sortby= SKUtils.getDBInteger(rs,"sortby",sortby);
			  	name= (string) SKUtils.notNullObject(rs["name"],name);
			  	address= (string) SKUtils.notNullObject(rs["address"],address);
			  	city= (string) SKUtils.notNullObject(rs["city"],city);
			  	region= (string) SKUtils.notNullObject(rs["region"],region);
			  	state= (string) SKUtils.notNullObject(rs["state"],state);
			  	cap= (string) SKUtils.notNullObject(rs["cap"],cap);
			  	country= (string) SKUtils.notNullObject(rs["country"],country);
			  	web= (string) SKUtils.notNullObject(rs["web"],web);
			  	email= (string) SKUtils.notNullObject(rs["email"],email);
			  	mobile= (string) SKUtils.notNullObject(rs["mobile"],mobile);
			  	fax= (string) SKUtils.notNullObject(rs["fax"],fax);
			  	phone= (string) SKUtils.notNullObject(rs["phone"],phone);
			  	// Coordinates are read as doubles through getDBDouble, keeping the current value
			  	// as fallback.
			  	latitude= SKUtils.getDBDouble(rs,"latitude",latitude);
			  	longitude= SKUtils.getDBDouble(rs,"longitude",longitude);
			  	date_start_publication= (DateTime?) SKUtils.notNullObject(rs["date_start_publication"],date_start_publication);
			  	time_start_publication= (DateTime?) SKUtils.notNullObject(rs["time_start_publication"],time_start_publication);
			  	deadline= (DateTime?) SKUtils.notNullObject(rs["deadline"],deadline);
			  	disable_date_view= SKUtils.getDBBoolean(rs,"disable_date_view",disable_date_view);
			  	facebook= (string) SKUtils.notNullObject(rs["facebook"],facebook);
			  	twitter= (string) SKUtils.notNullObject(rs["twitter"],twitter);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
