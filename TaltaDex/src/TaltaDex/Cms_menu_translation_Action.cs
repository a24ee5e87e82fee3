/*
 * Handles requests for menu translation rows. execute reads the request's method string and passes
 * the cast request to a private handler. That handler calls the public method of the same name
 * with conn and packs the result into a new Cms_menu_translation_Response. The public overloads
 * take the connection as a parameter and go straight to Cms_menu_translationDAO, so they can be
 * called without building a request. A method string that matches nothing ends in a logged error
 * and an exception.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex {
public class Cms_menu_translation_Action:SKActionBase {

    public Cms_menu_translation_Action()
    {
    }

    public override SKResponseInterface execute(SKRequestInterface request)
    {
        // The method string is compared with the SKRequestBase constants in order, and the first
        // match wins. Each branch casts to Cms_menu_translation_Request, so a request of another
        // type throws InvalidCastException here.
        if (request.getMethod().Equals(SKRequestBase.getItem))
        {
            return getItem((Cms_menu_translation_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.getList))
        {
            return getList((Cms_menu_translation_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.delete))
        {
            return delete((Cms_menu_translation_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.insert))
        {
            return insert((Cms_menu_translation_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.fastInsert))
        {
            return fastInsert((Cms_menu_translation_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.fastAppend))
        {
            return fastAppend((Cms_menu_translation_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.update))
        {
            return update((Cms_menu_translation_Request)request);
        } else if (request.getMethod().Equals(SKRequestBase.check))
        {
            return check((Cms_menu_translation_Request)request);
        } 

        // Reached only when no branch matched. GetCurrentMethod().Name is the name of this method,
        // so the message reads "execute BASE METHOD CALLED TaltaDex.Cms_menu_translation_Action".
        SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR,"BASE METHOD CALLED");
        throw new Exception(System.Reflection.MethodInfo.GetCurrentMethod().Name + " BASE METHOD CALLED " + this.GetType().FullName);
    }

    private Cms_menu_translation_Response getItem(Cms_menu_translation_Request req)
    {
        Cms_menu_translation_Response resp = new Cms_menu_translation_Response();
        resp.setItemTable(this.getItem(conn, req.getPkey()));
        return resp;
    }
    
    public Cms_menu_translation getItem(SKDBManagerInterface conn, Cms_menu_translation_pkey pkey) {
        return Cms_menu_translationDAO.getItem(conn, pkey);
    }

    private Cms_menu_translation_Response getList(Cms_menu_translation_Request req)
    {
        Cms_menu_translation_Response resp = new Cms_menu_translation_Response();
        resp.setItemList(this.getList(conn, req.getSqlOptions()));
        return resp;
    }
    
    public List<Cms_menu_translation> getList(SKDBManagerInterface conn,SKSqlOptions options) 
    {
        return Cms_menu_translationDAO.getList(conn, options);
    }
    
    private Cms_menu_translation_Response delete(Cms_menu_translation_Request req)
    {
        Cms_menu_translation_Response resp = new Cms_menu_translation_Response();
        resp.setSqlResult(this.delete(conn, req.getItemTable()));
        return resp;
    }
    
    public int delete(SKDBManagerInterface conn, Cms_menu_translation obj) 
    {
        return Cms_menu_translationDAO.delete(conn,obj);
    }

    private Cms_menu_translation_Response insert(Cms_menu_translation_Request req)
    {
        Cms_menu_translation_Response resp = new Cms_menu_translation_Response();
        // An id of 0 counts as not yet assigned. The next id for the item's table is written into
        // the request's item before the insert, so the response returns the item with its id.
        // Example: id 0 and getNextId returning 42 gives an item inserted and returned with id 42.
        // A nonzero id is kept as given.
        if (req.getItemTable().id == 0)
        {
             int nextId = Cms_menu_translationDAO.getNextId(conn, req.getItemTable().getTableName());
             req.getItemTable().id = nextId;
        }
        // The count returned by insert is dropped; the response carries the item, not an SQL
        // result.
        this.insert(conn, req.getItemTable());
        resp.setItemTable(req.getItemTable());
        return resp;
    }
    
    public int insert(SKDBManagerInterface conn, Cms_menu_translation obj) 
    {
        return Cms_menu_translationDAO.insert(conn,obj);
    }

    private Cms_menu_translation_Response fastInsert(Cms_menu_translation_Request req)
    {
        Cms_menu_translation_Response resp = new Cms_menu_translation_Response();
        this.fastInsert(conn, req.getItemList());
        resp.setItemList(req.getItemList());
        return resp;
    }
    
    /// <summary>
    /// deleteAll runs before insertAll, so the delete has already happened when the list is
    /// written. The last argument to insertAll is 1 here, where fastAppend passes the value from
    /// getNextId.
    /// </summary>
    public int fastInsert(SKDBManagerInterface conn, List<Cms_menu_translation> objList) 
    {
        Cms_menu_translationDAO.deleteAll(conn, null);
        return Cms_menu_translationDAO.insertAll(conn, objList, null, 1);
    }

    private Cms_menu_translation_Response fastAppend(Cms_menu_translation_Request req)
    {
        Cms_menu_translation_Response resp = new Cms_menu_translation_Response();
        this.fastAppend(conn, req.getItemList());
        resp.setItemList(req.getItemList());
        return resp;
    }
    
    public int fastAppend(SKDBManagerInterface conn, List<Cms_menu_translation> objList) 
    {
        // Existing rows are not deleted first. getNextId is called with a null table here, unlike
        // insert, which passes the item's table name.
        int nextId = Cms_menu_translationDAO.getNextId(conn, null);          
        return Cms_menu_translationDAO.insertAll(conn, objList, null, nextId);
    }

    private Cms_menu_translation_Response update(Cms_menu_translation_Request req)
    {
        Cms_menu_translation_Response resp = new Cms_menu_translation_Response();
        resp.setSqlResult(this.update(conn, req.getItemTable()));
        return resp;
    }
    
    public int update(SKDBManagerInterface conn, Cms_menu_translation obj) 
    {
        return Cms_menu_translationDAO.update(conn,obj);
    }

    private Cms_menu_translation_Response check(Cms_menu_translation_Request req)
    {
        return this.check(conn, req.getForm());
    }

    /// <summary>
    /// Returns a response holding the given form unchanged. Nothing is read from or written to the
    /// database here.
    /// </summary>
    public Cms_menu_translation_Response check(SKDBManagerInterface conn, Cms_menu_translation_form form) {
        Cms_menu_translation_Response resp = new Cms_menu_translation_Response();
        resp.setForm(form);
        return resp;
    }
    
 }
}
