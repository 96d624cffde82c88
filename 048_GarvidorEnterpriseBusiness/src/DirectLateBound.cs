using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;


namespace Garvidor.Enterprise.Business
{
	#region DirectLateBound Class
	
	public class DirectLateBound : IDisposable
	{
		#region Private Variables
		
		private Type lanteTroType;
		private object lanteTroInstance = null;

		#endregion

		#region Constructor
		public DirectLateBound()
		{
			CreateLanteTroInstance();
		}
		#endregion
	
		#region CheckValidInstance
		private void CheckValidInstance()
		{
			if(lanteTroInstance == null) 
				throw new Exception("Attempting to use DirectLateBound with no instance of lantetro created");
		}
		#endregion

		#region CreateLanteTroInstance
		private void CreateLanteTroInstance()
		{
            int count = 0;
            bool failed = false;
            Exception lastFailedException = null;
            while (count++ < 5 && !failed)
            {
                try
                {
                    lanteTroType = Type.GetType("LanteTro.Direct, direct") ?? Type.GetTypeFromProgID("LanteTro.Direct", true);
                    lanteTroInstance = Activator.CreateInstance(lanteTroType);
                    if (lanteTroInstance == null)
                        throw new Exception("No error, but no instance of the type created");
                    failed = true;
                }
                catch (Exception e)
                {
                    Thread.Sleep(1000);
                    lastFailedException = e;
                }
            }
            if (!failed && lastFailedException != null)
                throw lastFailedException;
		}
		#endregion
		
		#region CalcAndInvoice
		public DirectLateBoundError CalcAndInvoice( string inputXRecords, ref string outputXRecords, ref string outputFakturn )
		{
			CheckValidInstance();
			DirectLateBoundError directLateBoundResult = DirectLateBoundError.DirectFunctionNotDefined;
			
			int loops = 0;
			bool callWorked = false;
			string estimateID = string.Empty;
			string msg = string.Empty;
			Exception ex = null;

			//Get the paramaters to be passed in
			string pinputXRecords = inputXRecords;
			 string poutputXRecords = "";
			 string poutputFakturn = "";

			//Construct an array of the input values
			ArrayList values = new ArrayList();
			
			// use this approximetely the first 30 chars 
			// of input xrecord data to identify the estimate
			estimateID = (inputXRecords != null && inputXRecords.Length > 0) ? inputXRecords.Substring(0, Math.Min(30, inputXRecords.Length)) : "Unknown Data";
			
			values.Add(pinputXRecords);
			values.Add(poutputXRecords);
			values.Add(poutputFakturn);

			object[] parameters = values.ToArray();
			ParameterModifier parameterModifier = new ParameterModifier(3);
			parameterModifier[0] = false;
			parameterModifier[1] = true;
			parameterModifier[2] = true;
			ParameterModifier[] parameterModifiers = {parameterModifier};

			//This handles the "The Direct Component is too busy" errors, which
			//are odd as surely this is the platform guys job to sort out.
			//It gives the direct dll up to 3 times to come up with a valid
			//result which seems to work.
			while (loops++ < 3 && !callWorked)
			{
				try
				{
					object result = 
						lanteTroType.InvokeMember( "CalcAndInvoice",
						BindingFlags.InvokeMethod, null, 
						lanteTroInstance, parameters, 
						parameterModifiers, null, null);

					directLateBoundResult = (DirectLateBoundError)result;
					ex = null;
					callWorked = directLateBoundResult == DirectLateBoundError.DirectSuccess;
				}
					//Catch the server busy exceptions and retry
				catch (System.Runtime.InteropServices.COMException comEx)
				{
					directLateBoundResult = DirectLateBoundError.DirectTooBusy;
					msg = " Server Busy ";
					System.Threading.Thread.Sleep(500);
					ex = comEx;
				}
					//Catch other errors, but either the CalcAndInvoice has been called incorrectly
					//or there is something wrong in the octane core
				catch (System.Reflection.TargetInvocationException targEx)
				{
					ex = targEx;
					directLateBoundResult = DirectLateBoundError.DirectInternalError;
				}
					//Catch anything that went wrong in this class
				catch (Exception invEx)
				{
					ex = invEx;
					directLateBoundResult = DirectLateBoundError.DirectInternalError;
				}
			}

			outputXRecords = parameters[1] as string;
			outputFakturn = parameters[2] as string;

			if(!callWorked && ex!=null)
			{
				if(directLateBoundResult == DirectLateBoundError.DirectTooBusy)
				{
					throw new LateBoundException("DirectLateBound Error, " + directLateBoundResult.ToString() + " " + msg + " at: " + 
						DateTime.Now.ToLongDateString() + " in assessment: " + estimateID, ex);
				}
				else
				{
					throw new Exception("DirectLateBound Error, " + directLateBoundResult.ToString() + " " + msg + " at: " + 
						DateTime.Now.ToLongDateString() + " in assessment: " + estimateID, ex);
				}
			}

			return directLateBoundResult;
			
		}
		#endregion

		#region P8003File Member
		public string P8003File
		{
			get
			{
				CheckValidInstance();
				try
				{
					object result = 
						lanteTroType.InvokeMember( "P8003File",
						BindingFlags.GetProperty, null, lanteTroInstance, null);
					return result as string;
				}
				catch(Exception ex)
				{
					throw new Exception("DirectLateBound error (Set_p8003): ", ex);
				}
			}
			set
			{
				CheckValidInstance();
				try
				{
					//Get the paramaters to be passed in
					string p8003Path = value;
					//Construct an array of the input values
					ArrayList values = new ArrayList();
					values.Add(p8003Path);
					object[] parameters = values.ToArray();
					lanteTroType.InvokeMember( "P8003File",
						BindingFlags.SetProperty, null, lanteTroInstance, parameters);
				}
				catch(Exception ex)
				{
					throw new Exception("DirectLateBound error (Set_p8003): ", ex);
				}
			}
		}
		#endregion

		#region IniPath Member
		public string IniPath
		{
			get
			{
				CheckValidInstance();
				try
				{
					object result = 
						lanteTroType.InvokeMember( "IniPath",
						BindingFlags.GetProperty, null, lanteTroInstance, null);
					return result as string;
				}
				catch(Exception ex)
				{
					throw new Exception("DirectLateBound error (Set_IniPath): ", ex);
				}
			}
			set
			{
				CheckValidInstance();
				try
				{
					//Get the paramaters to be passed in
					string iniPath = value;
					//Construct an array of the input values
					ArrayList values = new ArrayList();
					values.Add(iniPath);
					object[] parameters = values.ToArray();
					lanteTroType.InvokeMember( "IniPath",
						BindingFlags.SetProperty, null, lanteTroInstance, parameters);
				}
				catch(Exception ex)
				{
					throw new Exception("DirectLateBound error (Set_IniPath): ", ex);
				}
			}
		}
		#endregion

		#region Country Member
		public string Country
		{
			get
			{
				CheckValidInstance();
				try
				{
					object result = 
						lanteTroType.InvokeMember( "Country",
						BindingFlags.GetProperty, null, lanteTroInstance, null);
					return result as string;
				}
				catch(Exception ex)
				{
					throw new Exception("DirectLateBound error (Set_Country): ", ex);
				}
			}
			set
			{
				CheckValidInstance();
				try
				{
					//Get the paramaters to be passed in
					string country = value;
					//Construct an array of the input values
					ArrayList values = new ArrayList();
					values.Add(country);
					object[] parameters = values.ToArray();
					lanteTroType.InvokeMember( "Country",
						BindingFlags.SetProperty, null, lanteTroInstance, parameters);
				}
				catch(Exception ex)
				{
					throw new Exception("DirectLateBound error (Set_Country): ", ex);
				}
			}
		}
		#endregion

		#region ExpirationValues Member
		public string ExpirationValues
		{
			get
			{
				CheckValidInstance();
				try
				{
					object result = 
						lanteTroType.InvokeMember( "ExpirationValues",
						BindingFlags.GetProperty, null, lanteTroInstance, null);
					return result as string;
				}
				catch(Exception ex)
				{
					throw new Exception("DirectLateBound error (Get_ExpirationValues): ", ex);
				}
			}
		}
		#endregion

		#region LoadP8003
		public DirectLateBoundError LoadP8003(string p8003Records)
		{
			CheckValidInstance();
			DirectLateBoundError directLateBoundResult = DirectLateBoundError.DirectFunctionNotDefined;
			try
			{
				string pinputXRecords = p8003Records;

				//Construct an array of the input values
				ArrayList values = new ArrayList();
			
				values.Add(pinputXRecords);

				object[] parameters = values.ToArray();
				ParameterModifier parameterModifier = new ParameterModifier(1);
				parameterModifier[0] = false;
				ParameterModifier[] parameterModifiers = {parameterModifier};
		
				object result = 
					lanteTroType.InvokeMember( "LoadP8003",
					BindingFlags.InvokeMethod, null, 
					lanteTroInstance, parameters, 
					parameterModifiers, null, null);

				directLateBoundResult = (DirectLateBoundError)result;
			}
			catch(Exception ex)
			{
				throw new Exception("DirectLateBound error (LoadP8003): ", ex);
			}
			return directLateBoundResult;
			
		}
		#endregion

		#region Dispose
		//The Garbage Controller has dumb ideas of the when, in this situation, this object should be cleaned up.
		public void Dispose()
		{
			if(lanteTroInstance != null && System.Runtime.InteropServices.Marshal.IsComObject(lanteTroInstance))
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(lanteTroInstance);
			}
		}
		#endregion

	}

	#endregion
}
