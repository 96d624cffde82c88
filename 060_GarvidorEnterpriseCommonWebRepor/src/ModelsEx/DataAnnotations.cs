/*
 * Converts a posted form value to a decimal for MVC model binding, using the current culture.
 * Format and overflow failures become model-state errors rather than thrown exceptions, and blank
 * input binds to null. Also declares a message-only exception for a missing session.
 */
using System;
using System.Web.Mvc;
using System.Globalization;
using Garvidor.Enterprise.Common.WebReports.Properties;
using System.ComponentModel.DataAnnotations;

namespace Garvidor.Enterprise.Common.WebReports.ModelsEx
{
   /// <summary>
   /// Model binder for Decimal values
   /// </summary>
   public class DecimalModelBinder : IModelBinder
   {
      public object BindModel(ControllerContext controllerContext,
                              ModelBindingContext bindingContext)
      {
         var val = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);

         var modelState = new ModelState { Value = val };

         object actualValue = null;

         try
         {
            // Null or whitespace-only input skips conversion, so the model gets null and no error
            // is recorded.
            if (val != null && !String.IsNullOrWhiteSpace(val.AttemptedValue))
            {
               // The culture decides the separators. For example, "1,5" parses as 1.5 under a
               // comma-decimal culture, but under en-US the comma is a group separator and the
               // result is 15.
               actualValue = Convert.ToDecimal(val.AttemptedValue, CultureInfo.CurrentCulture);
            }
         }
         catch (FormatException e)
         {
            modelState.Errors.Add(e);
         }
         catch (OverflowException e)
         {
            modelState.Errors.Add(e);
         }

         // The state is recorded even on success, so the attempted value is kept for redisplaying
         // the form.
         bindingContext.ModelState.Add(bindingContext.ModelName, modelState);

         return actualValue;
      }
   }

   #region Exceptions

   /// <summary>
   /// Exception used to manage when no session has been found
   /// </summary>
   public class SessionException : Exception
   {
      public SessionException(string message)
         : base(message)
      { }
   }

   #endregion Exceptions
}
