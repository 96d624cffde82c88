using System;
using System.Globalization;
using System.Threading;


namespace Garvidor.Common
{
    /// <summary>
    /// Class implements handling the culture information for the daluration of whole scope.
    /// Defines a scope with the disposing of which the previous thread's culture information will be automatically restored.
    /// </summary>
    public class InvariantCultureScope : IDisposable
    {
        private readonly CultureInfo _originalCulture;
        private readonly CultureInfo _originalUICulture;

        #region Constructors

        /// <summary>
        /// Creates new instance of the class that changes the culture information for the correct handling of parameters.
        /// </summary>
        public InvariantCultureScope()
        {
            _originalCulture = Thread.CurrentThread.CurrentCulture;
            _originalUICulture = Thread.CurrentThread.CurrentUICulture;

            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        }

        #endregion // Constructors

        #region IDisposable Members

        /// <summary>
        /// Performs restoring of the original culture information, if it was defined on creation of the instance of the class.
        /// </summary>
        public void Dispose()
        {
            // Restores the original cultures
            Thread.CurrentThread.CurrentCulture = _originalCulture;
            Thread.CurrentThread.CurrentUICulture = _originalUICulture;
        }

        #endregion //IDisposable Members

    } //end of class InvariantCultureScope
} //end of namespace Garvidor.Common
