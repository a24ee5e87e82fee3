/*
 * Turns each request into one call on Cms_page_templateDAO and wraps the result in a new
 * Cms_page_template_Response. execute picks a private overload by the request's method name. That
 * overload reads the key, options, item, list or form from the request and calls the public
 * overload with the conn member inherited from SKActionBase. The public overloads can also be
 * called directly with any connection. insert and fastAppend query the table for the next free id
 * before writing, and fastInsert deletes every row before writing.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex {
/// <summary>
/// Handler for page templates: the standard calls plus a translated single-item read.
/// </summary>
public class Cms_page_template_Action:SKActionBase {

    public Cms_page_template_Action()
    {
    }

    /// <summary>
    /// Each branch casts the request to Cms_page_template_Request, so a request of another type
    /// fails with an InvalidCastException even when its method name matches.
    /// </summary>
    public override SKResponseInterface execute(SKRequestInterface request)
    {
        if (request.getMethod().Equals(SKRequestBase.getItem))
        {
            return getItem((Cms_page_template_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.getList))
        {
            return getList((Cms_page_template_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.delete))
        {
            return delete((Cms_page_template_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.insert))
        {
            return insert((Cms_page_template_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.fastInsert))
        {
            return fastInsert((Cms_page_template_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.fastAppend))
        {
            return fastAppend((Cms_page_template_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.update))
        {
            return update((Cms_page_template_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.check))
        {
            return check((Cms_page_template_Request)request);
        }

        else if (request.getMethod().Equals(Cms_page_template_Request.getTranslatedItem))
        {
            return getTranslatedItem((Cms_page_template_Request)request);
        } 

        // An unknown method is logged and thrown so that it never passes silently.
        SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR,"BASE METHOD CALLED");
        // GetCurrentMethod is evaluated inside execute, so the message names execute followed by
        // this handler's full type name.
        throw new Exception(System.Reflection.MethodInfo.GetCurrentMethod().Name + " BASE METHOD CALLED " + this.GetType().FullName);
    }

    private Cms_page_template_Response getItem(Cms_page_template_Request req)
    {
        Cms_page_template_Response resp = new Cms_page_template_Response();
        // The DAO result is stored as-is, so whatever getItem returns for a missing key is what
        // the caller gets.
        resp.setItemTable(this.getItem(conn, req.getPkey()));
        return resp;
    }
    
    public Cms_page_template getItem(SKDBManagerInterface conn, Cms_page_template_pkey pkey) {
        return Cms_page_templateDAO.getItem(conn, pkey);
    }

    private Cms_page_template_Response getList(Cms_page_template_Request req)
    {
        Cms_page_template_Response resp = new Cms_page_template_Response();
        // The request's SqlSqlOptions go to the DAO untouched; unlike the page handler, nothing is
        // appended to the filter or order here.
        resp.setItemList(this.getList(conn, req.getSqlOptions()));
        return resp;
    }
    
    public List<Cms_page_template> getList(SKDBManagerInterface conn,SKSqlOptions options) 
    {
        return Cms_page_templateDAO.getList(conn, options);
    }
    
    private Cms_page_template_Response delete(Cms_page_template_Request req)
    {
        Cms_page_template_Response resp = new Cms_page_template_Response();
        // The response carries only the DAO's integer result, not the item that was deleted.
        resp.setSqlResult(this.delete(conn, req.getItemTable()));
        return resp;
    }
    
    public int delete(SKDBManagerInterface conn, Cms_page_template obj) 
    {
        return Cms_page_templateDAO.delete(conn,obj);
    }

    private Cms_page_template_Response insert(Cms_page_template_Request req)
    {
        Cms_page_template_Response resp = new Cms_page_template_Response();
        // An id of 0 gets the next free id before the insert, and the item is echoed back with
        // that id.
        if (req.getItemTable().id == 0)
        {
             // Here the table name is passed to getNextId, while fastAppend passes null.
             int nextId = Cms_page_templateDAO.getNextId(conn, req.getItemTable().getTableName());
             req.getItemTable().id = nextId;
        }
        this.insert(conn, req.getItemTable());
        resp.setItemTable(req.getItemTable());
        return resp;
    }
    
    public int insert(SKDBManagerInterface conn, Cms_page_template obj) 
    {
        return Cms_page_templateDAO.insert(conn,obj);
    }

    private Cms_page_template_Response fastInsert(Cms_page_template_Request req)
    {
        Cms_page_template_Response resp = new Cms_page_template_Response();
        this.fastInsert(conn, req.getItemList());
        resp.setItemList(req.getItemList());
        return resp;
    }
    
    public int fastInsert(SKDBManagerInterface conn, List<Cms_page_template> objList) 
    {
        // Full reload: existing templates are deleted, then the list is inserted with ids starting
        // at 1.
        Cms_page_templateDAO.deleteAll(conn, null);
        // Only the insertAll result is returned, so the number of rows removed by deleteAll is not
        // reported to the caller.
        return Cms_page_templateDAO.insertAll(conn, objList, null, 1);
    }

    private Cms_page_template_Response fastAppend(Cms_page_template_Request req)
    {
        Cms_page_template_Response resp = new Cms_page_template_Response();
        this.fastAppend(conn, req.getItemList());
        resp.setItemList(req.getItemList());
        return resp;
    }
    
    public int fastAppend(SKDBManagerInterface conn, List<Cms_page_template> objList) 
    {
        // Append numbers the new templates from the next free id.
        int nextId = Cms_page_templateDAO.getNextId(conn, null);          
        // fastInsert always starts at 1 after clearing the table. Here the start comes from
        // getNextId, so new ids follow the existing rows.
        return Cms_page_templateDAO.insertAll(conn, objList, null, nextId);
    }

    private Cms_page_template_Response update(Cms_page_template_Request req)
    {
        Cms_page_template_Response resp = new Cms_page_template_Response();
        // As with delete, the response holds the DAO's integer result and not the updated item.
        resp.setSqlResult(this.update(conn, req.getItemTable()));
        return resp;
    }
    
    public int update(SKDBManagerInterface conn, Cms_page_template obj) 
    {
        return Cms_page_templateDAO.update(conn,obj);
    }

    private Cms_page_template_Response check(Cms_page_template_Request req)
    {
        // conn is passed along, but the check overload never uses it.
        return this.check(conn, req.getForm());
    }

    /// <summary>
    /// Returns the form unchanged inside a new response.
    /// </summary>
    public Cms_page_template_Response check(SKDBManagerInterface conn, Cms_page_template_form form) {
        Cms_page_template_Response resp = new Cms_page_template_Response();
        resp.setForm(form);
        return resp;
    }
    
    private Cms_page_template_Response getTranslatedItem(Cms_page_template_Request req)
    {
        Cms_page_template_Response resp = new Cms_page_template_Response();
        // lang_id is read as a field on the request, not through a getter, and goes to the DAO
        // together with the key.
        resp.setItemTable(this.getTranslatedItem(conn, req.getPkey(), req.lang_id));
        return resp;
    }
    
    public Cms_page_template getTranslatedItem(SKDBManagerInterface conn, Cms_page_template_pkey pkey, string lang_id) {
        return Cms_page_templateDAO.getTranslatedItem(conn, pkey, lang_id);
    }
    
    }
}
