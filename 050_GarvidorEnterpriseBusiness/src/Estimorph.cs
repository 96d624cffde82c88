/*
 * Wraps a component reached only through late binding. The constructor finds the type by
 * assembly-qualified name or, failing that, by COM ProgID, and creates a single instance that
 * later calls reuse. ImportDot90Str_NoGui_WithSuppXML packs its four arguments into an object
 * array, marks the fourth as by-reference, calls the method by name through reflection, and copies
 * the updated fourth argument back into xmlout. A failure in either step is rethrown with the
 * original exception as its inner exception.
 */
using System;
using System.Reflection;

namespace Garvidor.Enterprise.Business
{
	public class Estimorph
	{
		public Estimorph()
		{
			CreateEstimorphInstance();
		}

		private Type estimorphType;
		private object estimorphInstance = null;

		private void CheckValidInstance()
		{
			if (estimorphInstance == null)
				throw new Exception("Attempting to use late bound estimorph with no instance of estimorph created");
		}

		private void CreateEstimorphInstance()
		{
			try
			{
				// Passing true makes GetTypeFromProgID throw when the ProgID is not registered, so
				// a missing component surfaces as the wrapped exception below.
				estimorphType = Type.GetType("EstimorphDLLImporter.ClaImport, EstimorphDLLImporter") ?? Type.GetTypeFromProgID("EstimorphDLLImporter.ClaImport",true);
				estimorphInstance = Activator.CreateInstance(estimorphType);
				if (estimorphInstance==null)
					throw new Exception("No error, but no instance of the type created");
			}
			catch (Exception ex)
			{
				throw new Exception("Could not create instance of Estimorph.Direct: ",ex);
			}
		}

		public int ImportDot90Str_NoGui_WithSuppXML(int hwnd, string Output90, string SupplimentaryXML, ref string xmlout)
		{
			int retval = 0;
			CheckValidInstance();
			try {
				// Put the arguments in the array
				System.Collections.ArrayList argArray = new System.Collections.ArrayList();
				argArray.Add(hwnd);
				argArray.Add(Output90);
				argArray.Add(SupplimentaryXML);
				argArray.Add(xmlout);
				object[] args = argArray.ToArray();

				// Make a parameter modifier to identify ref/out parameters
				ParameterModifier ByValueOptParam = new ParameterModifier(4); // has 4 params
				ByValueOptParam[0]=false;
				ByValueOptParam[1]=false;
				ByValueOptParam[2]=false; 
				// Only the fourth slot is by-reference; InvokeMember writes its new value back
				// into args[3], which is why xmlout is read from the array afterwards.
				ByValueOptParam[3]=true;
				ParameterModifier[] modifiers = { ByValueOptParam };

				// Invoke the method
				object result = estimorphType.InvokeMember("ImportDot90Str_NoGui_WithSuppXML", 
					BindingFlags.InvokeMethod, null, estimorphInstance, args,
						modifiers, null, null);
					// If the call returns null or a non-int, this cast throws, and the catch below
					// wraps that too.
					retval = (int)result;

				// Read back the ref value
					xmlout = args[3] as string;
			}
			catch (Exception ex)
			{
				throw new Exception("DirectLateBound error: ", ex);
			}	

			return retval;
		}
	}
}
