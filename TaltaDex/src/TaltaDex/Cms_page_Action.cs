/*
 * Handles requests for CMS page rows in the same shape as Cms_menu_translation_Action. execute
 * maps the method string to a private handler, and the handler calls a public overload with conn
 * and wraps the result in a Cms_page_Response. Beyond the plain reads and writes, it adds
 * translated reads that pass lang_id to Cms_pageDAO. Two list queries append SQL filter and
 * ordering text to the request's SKSqlOptions and then call getTranslatedList. The method strings
 * for these extra kinds are the static fields of Cms_page_Request, which its init helpers set.
 */
using System.Collections.Generic; using System;

namespace TaltaDex
{
    public class Cms_page_Action : SKActionBase
    {
        public Cms_page_Action()
            : base()
        {

        }

        public override SKResponseInterface execute(SKRequestInterface request)
        {
            // The first eight branches use the shared SKRequestBase names and the last four use
            // names declared on Cms_page_Request. Matching is by string equality, and the first
            // match wins.
            if (request.getMethod().Equals(SKRequestBase.getItem))
            {
                return getItem((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(SKRequestBase.getList))
            {
                return getList((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(SKRequestBase.delete))
            {
                return delete((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(SKRequestBase.insert))
            {
                return insert((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(SKRequestBase.fastInsert))
            {
                return fastInsert((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(SKRequestBase.fastAppend))
            {
                return fastAppend((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(SKRequestBase.update))
            {
                return update((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(SKRequestBase.check))
            {
                return check((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(Cms_page_Request.getTranslatedItem))
            {
                return getTranslatedItem((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(Cms_page_Request.getTranslatedList))
            {
                return getTranslatedList((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(Cms_page_Request.getPagesForMenuItem))
            {
                return getPagesForMenuItem((Cms_page_Request)request);
            }
            else if (request.getMethod().Equals(Cms_page_Request.getPagesForSearch))
            {
                return getPagesForSearch((Cms_page_Request)request);
            }

            // Reached only for an unmatched method string. The exception names execute and this
            // class's full name.
            SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
            throw new Exception(System.Reflection.MethodInfo.GetCurrentMethod().Name + " BASE METHOD CALLED " + this.GetType().FullName);
        }

        private Cms_page_Response getItem(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            resp.setItemTable(this.getItem(conn, req.getPkey()));
            return resp;
        }

        public Cms_page getItem(SKDBManagerInterface conn, Cms_page_pkey pkey)
        {
            return Cms_pageDAO.getItem(conn, pkey);
        }

        private Cms_page_Response getList(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            resp.setItemList(this.getList(conn, req.getSqlOptions()));
            return resp;
        }

        public List<Cms_page> getList(SKDBManagerInterface conn, SKSqlOptions options)
        {
            return Cms_pageDAO.getList(conn, options);
        }

        private Cms_page_Response delete(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            resp.setSqlResult(this.delete(conn, req.getItemTable()));
            return resp;
        }

        public int delete(SKDBManagerInterface conn, Cms_page obj)
        {
            return Cms_pageDAO.delete(conn, obj);
        }

        private Cms_page_Response insert(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            // An id of 0 is taken as unassigned and is replaced by getNextId for the item's table
            // before the insert. The updated item, not the insert count, goes back in the
            // response.
            if (req.getItemTable().id == 0)
            {
                int nextId = Cms_pageDAO.getNextId(conn, req.getItemTable().getTableName());
                req.getItemTable().id = nextId;
            }
            this.insert(conn, req.getItemTable());
            resp.setItemTable(req.getItemTable());
            return resp;
        }

        public int insert(SKDBManagerInterface conn, Cms_page obj)
        {
            return Cms_pageDAO.insert(conn, obj);
        }

        private Cms_page_Response fastInsert(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            this.fastInsert(conn, req.getItemList());
            resp.setItemList(req.getItemList());
            return resp;
        }

        public int fastInsert(SKDBManagerInterface conn, List<Cms_page> objList)
        {
            // deleteAll runs first. insertAll then gets 1 as its last argument, where fastAppend
            // passes getNextId's value.
            Cms_pageDAO.deleteAll(conn, null);
            return Cms_pageDAO.insertAll(conn, objList, null, 1);
        }

        private Cms_page_Response fastAppend(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            this.fastAppend(conn, req.getItemList());
            resp.setItemList(req.getItemList());
            return resp;
        }

        public int fastAppend(SKDBManagerInterface conn, List<Cms_page> objList)
        {
            int nextId = Cms_pageDAO.getNextId(conn, null);
            return Cms_pageDAO.insertAll(conn, objList, null, nextId);
        }

        private Cms_page_Response update(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            resp.setSqlResult(this.update(conn, req.getItemTable()));
            return resp;
        }

        public int update(SKDBManagerInterface conn, Cms_page obj)
        {
            return Cms_pageDAO.update(conn, obj);
        }

        private Cms_page_Response check(Cms_page_Request req)
        {
            return this.check(conn, req.getForm());
        }

        public Cms_page_Response check(SKDBManagerInterface conn, Cms_page_form form)
        {
            Cms_page_Response resp = new Cms_page_Response();
            resp.setForm(form);
            return resp;
        }


        private Cms_page_Response getTranslatedItem(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            // Works like getItem, but the request's lang_id goes to the DAO along with the key. An
            // empty lang_id, the request default, is passed as is.
            resp.setItemTable(this.getTranslatedItem(conn, req.getPkey(), req.lang_id));
            return resp;
        }

        public Cms_page getTranslatedItem(SKDBManagerInterface conn, Cms_page_pkey pkey, string lang_id)
        {
            return Cms_pageDAO.getTranslatedItem(conn, pkey, lang_id);
        }

        private Cms_page_Response getTranslatedList(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            resp.setItemList(this.getTranslatedList(conn, req.getSqlOptions(), req.lang_id));
            return resp;
        }

        public List<Cms_page> getTranslatedList(SKDBManagerInterface conn, SKSqlOptions options, string lang_id)
        {
            return Cms_pageDAO.getTranslatedList(conn, options, lang_id);
        }

        private Cms_page_Response getPagesForMenuItem(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            // The options object belongs to the request and the overload changes it in place, so
            // the appended filter and ordering stay on that request's options.
            resp.setItemList(this.getPagesForMenuItem(conn, req.getSqlOptions(), req.item, req.filterExpired, req.orderByInsertDate, req.lang_id));
            return resp;
        }

        public List<Cms_page> getPagesForMenuItem(SKDBManagerInterface conn, SKSqlOptions options, Cms_menu item, bool filterExpired, bool orderByInsertDate, string lang_id)
        {
            // The method appends to options.sqlFilter and options.sqlOrderBy rather than replacing
            // them, so a second call with the same options adds the fragments twice. The filter
            // starts with AND, joining onto any condition already present. Example: item.id 7,
            // filterExpired true and orderByInsertDate false give " AND active = 1 AND id_cms_menu
            // = 7 AND date_end >= DATE('now') ", ordered by " sticky DESC, sortby ASC, date_start
            // ASC, time_start ASC, title ASC ".
            if (filterExpired)
            {
                // With filterExpired, only pages whose date_end is on or after the database's
                // DATE('now') are kept.
                options.sqlFilter += string.Format(" AND active = 1 AND id_cms_menu = {0} AND date_end >= DATE('now') ", item.id);
            }
            else
            {
                options.sqlFilter += string.Format(" AND active = 1 AND id_cms_menu = {0} ", item.id);
            }
            // With orderByInsertDate, the newest insert_date sorts right after sticky and sortby;
            // otherwise the {0} slot is empty.
            options.sqlOrderBy += string.Format(" sticky DESC, sortby ASC, {0}date_start ASC, time_start ASC, title ASC ", (orderByInsertDate ? "insert_date DESC, " : ""));
            return getTranslatedList(conn, options, lang_id);
        }
        private Cms_page_Response getPagesForSearch(Cms_page_Request req)
        {
            Cms_page_Response resp = new Cms_page_Response();
            resp.setItemList(this.getPagesForSearch(conn, req.getSqlOptions(), req.searchStr, req.type, req.lang_id));
            return resp;
        }

        public List<Cms_page> getPagesForSearch(SKDBManagerInterface conn, SKSqlOptions options, List<string> searchStr, String type, string lang_id)
        {
            // type, when not null, becomes a prefix match on search_key. Each non-blank term
            // becomes a contains match on the lowercased search_key, and the conditions are joined
            // with AND, so every term must appear. Single quotes are doubled, which is how SQL
            // writes a quote inside a string literal. Example: type "news" and terms ["Art", " "]
            // give " AND search_key like 'news%'  AND lower(search_key) like '%art%' "; the blank
            // term is skipped.
            System.Text.StringBuilder bui = new System.Text.StringBuilder();
            // An empty type, the request default, still adds the condition, and like '%' matches
            // any non-null search_key.
            if (type != null) {
                bui.AppendFormat(" AND search_key like '{0}%' ", type.Replace("'", "''"));
            }
            if ((searchStr != null) && (searchStr.Count > 0))
            {
                foreach (string str in searchStr)
                {
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        bui.AppendFormat(" AND lower(search_key) like '%{0}%' ", str.ToLower().Replace("'", "''"));
                    }
                }
            }
            // With no type and no usable terms, only spaces are appended to the filter, but the
            // ordering below is appended in every case.
            options.sqlFilter += " " + bui.ToString();
            options.sqlOrderBy += " sortby ASC, date_start ASC, time_start ASC, title ASC ";
            return getTranslatedList(conn, options, lang_id);
        }



    }
}
