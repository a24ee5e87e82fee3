/*
 * Holds one Com_partner_event_category_name bean for the form framework. getItem and
 * getCom_partner_event_category_name return the same instance, and setItem swaps in the caller's.
 */
using System.Json;

using System.Data.Common;
using Mono.Data.Sqlite;

namespace TaltaDex
{
public class Com_partner_event_category_name_form : SKFormBase,SKFormInterface
{
  protected Com_partner_event_category_name com_partner_event_category_name = new Com_partner_event_category_name();

  public Com_partner_event_category_name_form()
  {
    
  } 
  /// <summary>
  /// Copies the argument's values into the held bean instead of replacing it, so references already
  /// handed out see the change; the cast throws unless the argument is a
  /// Com_partner_event_category_name.
  /// </summary>
  public override void copyValue(TaltaDex.SKFormInterface copy)
  {
    Com_partner_event_category_name copyItem = (Com_partner_event_category_name) copy;
    com_partner_event_category_name.copyValue(copyItem);
  }

  public override SKBeanInterface getItem()
  {
    return com_partner_event_category_name;
  }
  public override void setItem(SKBeanInterface item)
  {
    com_partner_event_category_name = (Com_partner_event_category_name) item;
  }
  public Com_partner_event_category_name getCom_partner_event_category_name()
  {
    return com_partner_event_category_name;
  }

}
}
