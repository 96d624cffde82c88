/*
 * List helpers for building and copying lists. They cover appending a localized empty-valued
 * placeholder item, copying items through ICloneable, and copying by filling fresh instances
 * through a caller-supplied delegate.
 */
using Garvidor.Enterprise.Entities.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web;
using Garvidor.Enterprise.Common.WebReports.Properties;

namespace Garvidor.Enterprise.Common.WebReports.ModelsEx
{
    public static class ExtensionsModel
    {
        public static void AddSelect(this List<SelectListItem> currentListSelectListItem)
        {
            currentListSelectListItem.Add(new SelectListItem { Text = Properties.Resources.TXT_SELECT, Value = String.Empty });
        }

        /// <summary>
        /// The type parameter named SelectListItem hides the MVC type, so this works for any
        /// ICloneable element.
        /// </summary>
        public static List<SelectListItem> Clone<SelectListItem>(this List<SelectListItem> listToClone) where SelectListItem : ICloneable
        {
            return listToClone.Select(item => (SelectListItem)item.Clone()).ToList();
        }

        public static IEnumerable<T> CloneExplicit<T>(this IEnumerable<T> obj, Action<T, T> assign) where T : new()
        {
            // Runs the action on x and then returns x, letting a new object be filled inside a
            // Select expression.
            Func<T, Action<T>, T> chain = (x, y) => { y(x); return x; };
            // The assign delegate receives the new target first and the source second. ToList
            // forces the copy to happen immediately.
            return obj.Select(s => chain(new T(), t => assign(t, s))).ToList();
        }
    }
}
