/*
 * Holds one Com_partner_event_mobile bean for the form framework. getItem and
 * getCom_partner_event_mobile return the same instance, and setItem replaces it with the caller's.
 */
using System.Json;

using System.Data.Common;
using Mono.Data.Sqlite;

namespace TaltaDex
{
public class Com_partner_event_mobile_form : SKFormBase,SKFormInterface
{
  protected Com_partner_event_mobile com_partner_event_mobile = new Com_partner_event_mobile();

  public Com_partner_event_mobile_form()
  {
    
  } 
  /// <summary>
  /// Copies the argument's field values into the held bean instead of swapping it; the cast throws
  /// unless the argument is a Com_partner_event_mobile.
  /// </summary>
  public override void copyValue(TaltaDex.SKFormInterface copy)
  {
    Com_partner_event_mobile copyItem = (Com_partner_event_mobile) copy;
    com_partner_event_mobile.copyValue(copyItem);
  }

  public override SKBeanInterface getItem()
  {
    return com_partner_event_mobile;
  }
  public override void setItem(SKBeanInterface item)
  {
    com_partner_event_mobile = (Com_partner_event_mobile) item;
  }
  public Com_partner_event_mobile getCom_partner_event_mobile()
  {
    return com_partner_event_mobile;
  }

}
}
