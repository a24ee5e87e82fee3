/*
 * Holds one log entry for a service call: the service and its parameter, the user, the position
 * and place, the software version, the result code and message, the time and a sent flag. Every
 * field is a public settable property. The three constructors fill different subsets of the
 * fields; none of them sets rowid, which stays 0 until it is assigned.
 */
using System;


namespace TaltaDex
{
  public class SKStoreLocatorLog
  {
    public int rowid {
      get;
      set;
    }

    public string serviceName {
      get;
      set;
    }

    public string serviceParam {
      get;
      set;
    }

    public string username {
      get;
      set;
    }

    public double latitude {
      get;
      set;
    }

    public double longitude {
      get;
      set;
    }

    public string country {
      get;
      set;
    }

    public string district {
      get;
      set;
    }

    public string city {
      get;
      set;
    }

    public string softVer {
      get;
      set;
    }

    public string resCode {
      get;
      set;
    }

    public string resMsg {
      get;
      set;

    }

    public DateTime? logTime {
      get;
      set;
    }

    public bool sended {
      get;
      set;
    }

    /// <summary>
    /// Each of username, country, district, city, softVer, resCode and resMsg is passed through
    /// SKUtils.notNullObject with "" as the fallback and cast back to string. serviceName,
    /// serviceParam, the coordinates, logTime and sended are stored as given.
    /// </summary>
    public SKStoreLocatorLog (string serviceName, string serviceParam, string username, double latitude, double longitude, string country, string district, string city, string softVer, string resCode, string resMsg, DateTime? logTime, bool sended)
    {
      this.serviceName = serviceName;
      this.serviceParam = serviceParam;
      this.username = (string)TaltaDex.SKUtils.notNullObject (username, "");
      this.latitude = latitude;
      this.longitude = longitude;
      this.country = (string)TaltaDex.SKUtils.notNullObject (country, "");
      this.district = (string)TaltaDex.SKUtils.notNullObject (district, "");
      this.city = (string)TaltaDex.SKUtils.notNullObject (city, "");
      this.softVer = (string)TaltaDex.SKUtils.notNullObject (softVer, "");
      this.resCode = (string)TaltaDex.SKUtils.notNullObject (resCode, "");
      this.resMsg = (string)TaltaDex.SKUtils.notNullObject (resMsg, "");
      this.logTime = logTime;
      this.sended = sended;
    }

    /// <summary>
    /// Only username goes through notNullObject here; softVer is stored as passed. Coordinates stay
    /// 0, sended stays false, and the place and result strings stay null.
    /// </summary>
    public SKStoreLocatorLog (string serviceName, string serviceParam, string username, string softVer, DateTime? logTime)
    {
      this.serviceName = serviceName;
      this.serviceParam = serviceParam;
      this.username = (string)TaltaDex.SKUtils.notNullObject (username, "");
      this.softVer = softVer;
      this.logTime = logTime;
    }

    public SKStoreLocatorLog ()
    {
    }
  }

}
