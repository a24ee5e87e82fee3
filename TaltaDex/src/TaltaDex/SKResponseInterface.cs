/*
 * Result of a call: a form, a single bean or a list of beans, any exceptions raised, and an int
 * SQL result.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{
    public interface SKResponseInterface 
    {
        SKFormInterface getForm();
        void setForm(SKFormInterface item);

        List<SKBeanInterface> getItemList();
        void setItemList(List<SKBeanInterface> items);

        SKBeanInterface getItemTable();
        void setItemTable(SKBeanInterface table);

        /// <summary>
        /// Exceptions can be replaced as a whole, added one at a time or added in bulk.
        /// </summary>
        List<Exception> getExceptions();
        void setExceptions(List<Exception> exceptions);
        void addException(Exception exception);
        void addExceptions(List<Exception> exceptions);

        int getSqlResult();
        void setSqlResult(int sqlResult);

    }
}
