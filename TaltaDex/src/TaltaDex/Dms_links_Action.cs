/*
 * Carries out Dms_links requests by matching the request's method name to a private handler. Each
 * handler uses the inherited connection, calls a public overload that takes an explicit
 * connection, and that overload delegates to Dms_linksDAO. The handler then wraps the result in a
 * new Dms_links_Response: the item, the list, the form, or executeUpdate's count as the SQL
 * result.
 */
namespace TaltaDex
{
    using System;

    public class Dms_links_Action : SKActionBase, SKActionInterface
    {
        /// <summary>
        /// Method names are checked one after another, and a matching request is cast to
        /// Dms_links_Request, so any other request type throws InvalidCastException.
        /// </summary>
        public override SKResponseInterface execute (SKRequestInterface request)
        {
            if (request.getMethod().Equals(SKRequestBase.getItem))
            {
                return getItem((Dms_links_Request) request);
            }
            if (request.getMethod().Equals(SKRequestBase.getList))
            {
                return getList((Dms_links_Request) request);
            }
            if (request.getMethod().Equals(SKRequestBase.delete))
            {
                return delete((Dms_links_Request) request);
            }
            if (request.getMethod().Equals(SKRequestBase.insert))
            {
                return insert((Dms_links_Request) request);
            }
            if (request.getMethod().Equals(SKRequestBase.fastInsert))
            {
                return fastInsert((Dms_links_Request) request);
            }
            if (request.getMethod().Equals(SKRequestBase.fastAppend))
            {
                return fastAppend((Dms_links_Request) request);
            }
            if (request.getMethod().Equals(SKRequestBase.update))
            {
                return update((Dms_links_Request) request);
            }
            if (request.getMethod().Equals(SKRequestBase.check))
            {
                return check((Dms_links_Request) request);
            }
            if (request.getMethod().Equals(SKRequestBase.create))
            {
                return create((Dms_links_Request) request);
            }
            // No matching method name means the request is logged as an error and rejected with an
            // exception.
            SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
            // GetType returns the runtime type even when called through base, so the message names
            // the concrete action class.
            throw new Exception(System.Reflection.MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + base.GetType().FullName);
        }

        private Dms_links_Response getItem(Dms_links_Request req)
        {
            Dms_links_Response response = new Dms_links_Response();
            // Looks up the item by the request's primary key and returns it as the response item.
            response.setItemTable(getItem(conn, req.getPkey()));
            return response;
        }

        public Dms_links getItem(SKDBManagerInterface conn, Dms_links_pkey pkey)
        {
            return Dms_linksDAO.getItem(conn, pkey);
        }

        private Dms_links_Response getList(Dms_links_Request req)
        {
            Dms_links_Response response = new Dms_links_Response();
            response.setItemList(getList(conn, req.getSqlOptions()));
            return response;
        }

        public System.Collections.Generic.List<Dms_links> getList(SKDBManagerInterface conn, SKSqlOptions options)
        {
            return Dms_linksDAO.getList(conn, options);
        }

        private Dms_links_Response delete(Dms_links_Request req)
        {
            Dms_links_Response response = new Dms_links_Response();
            // The number returned by the delete statement becomes the response's SQL result.
            response.setSqlResult(delete(conn, req.getItemTable()));
            return response;
        }

        public int delete(SKDBManagerInterface conn, Dms_links obj)
        {
            return Dms_linksDAO.delete(conn, obj);
        }
        private Dms_links_Response insert(Dms_links_Request req)
        {
            Dms_links_Response response = new Dms_links_Response();
            // An id of 0 means none has been assigned yet, so the next id is read from the table
            // the item names; a maximum of 9 gives 10. The request's own item is changed in place.
            if (req.getItemTable().id == 0)
            {
                int id = Dms_linksDAO.getNextId(conn, req.getItemTable().getTableName());
                req.getItemTable().id = id;
            }
            // The insert count is not kept; the response carries the item, now holding its id.
            insert(conn, req.getItemTable());
            response.setItemTable(req.getItemTable());
            return response;
        }

        public int insert(SKDBManagerInterface conn, Dms_links obj)
        {
            return Dms_linksDAO.insert(conn, obj);
        }

        private Dms_links_Response fastInsert(Dms_links_Request req)
        {
            Dms_links_Response response = new Dms_links_Response();
            fastInsert(conn, req.getItemList());
            // insertAll rewrites each item's id in place, so the list returned here shows the ids
            // that were written.
            response.setItemList(req.getItemList());
            return response;
        }

        /// <summary>
        /// Replaces the whole table: all rows are deleted first, then the list is inserted with ids
        /// 1 to n in the default table.
        /// </summary>
        public int fastInsert(SKDBManagerInterface conn, System.Collections.Generic.List<Dms_links> objList)
        {
            // The count of deleted rows is not kept; only the insert total is returned.
            Dms_linksDAO.deleteAll(conn, null);
            return Dms_linksDAO.insertAll(conn, objList, null, 1);
        }
        private Dms_links_Response fastAppend(Dms_links_Request req)
        {
            Dms_links_Response response = new Dms_links_Response();
            fastAppend(conn, req.getItemList());
            response.setItemList(req.getItemList());
            return response;
        }
        /// <summary>
        /// Adds rows after the existing ones: with a current maximum id of 40, three items get ids
        /// 41, 42 and 43.
        /// </summary>
        public int fastAppend(SKDBManagerInterface conn, System.Collections.Generic.List<Dms_links> objList)
        {
            int id = Dms_linksDAO.getNextId(conn, null);
            return Dms_linksDAO.insertAll(conn, objList, null, id);
        }

        private Dms_links_Response update(Dms_links_Request req)
        {
            Dms_links_Response response = new Dms_links_Response();
            response.setSqlResult( update(conn, req.getItemTable()));
            return response;
        }

        public int update(SKDBManagerInterface conn, Dms_links obj)
        {
            return Dms_linksDAO.update(conn, obj);
        }
        private Dms_links_Response check(Dms_links_Request req)
        {
            return check(conn, req.getForm());
        }

        /// <summary>
        /// Only echoes the form back in the response; no check is done here.
        /// </summary>
        public Dms_links_Response check(SKDBManagerInterface conn, Dms_links_form form)
        {
            Dms_links_Response response = new Dms_links_Response();
            response.setForm(form);
            return response;
        }
        private Dms_links_Response create(Dms_links_Request req)
        {
            Dms_links_Response response = new Dms_links_Response();
            response.setSqlResult(create(conn));
            return response;
        }

        /// <summary>
        /// Creates the Dms_links table and returns executeUpdate's result.
        /// </summary>
        public int create(SKDBManagerInterface conn)
        {
            return Dms_linksDAO.createTable(conn);
        }
        public Dms_links_Action()
        {
        }
    }
}
