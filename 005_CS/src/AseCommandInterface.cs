/*
 * Exposes AutoCAD commands and LISP-callable functions that link drawing scripts to .NET and to a
 * remote web service. Most LISP functions follow one path. They reject a null argument buffer with
 * a message box, read fixed positions of the argument array starting at index 1, URL-escape each
 * value into a query string, and pass it to getMyWebResponse. That method makes the HTTP request
 * and wraps the reply body, or the exception message on failure, as one text value for LISP. The
 * other members print a greeting, echo arguments, count Civil 3D objects and queue a LISP call,
 * while static fields hold settings shared across calls.
 */
using System;
using System.Collections;			// Required for ArrayList class
using System.Windows.Forms;
using System.Net;
using System.IO; 

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using ArxDbg = Autodesk.AutoCAD.DatabaseServices;
using LispAssembly = CS.AseCommandInterface;
using AcCi = Autodesk.Civil.ApplicationServices;
using CS;
using Exception = System.Exception;


//-----------------Change "CS" to the name of your project------------------
namespace CS
{
    public class AseCommandInterface
    {
        public string sMessage001 = "This method or operation has not yet been implemented.";
        public string sMessage002 = "\nHello World!\n";
        //// UPDATE ONLY FOR UPDATING AddIn Information
        public string sMessage003 = "\nCivil 3D DotNet interface now available!\n";

        /// <summary>
        /// Filled in by acCivil3dInfo, they keep the counts from the last drawing this instance
        /// queried.
        /// </summary>
        public int iAlignmentsCount = 0;
        public int iSitesCount = 0;
        public int iSurfacesCount = 0;

		/// <summary>
		/// Evaluated when an instance is created, so an active document must exist at that moment.
		/// </summary>
		Editor acEditor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

		public void Initialize()
		{
		}


		/// <summary>
		/// The c: prefix lets the function be typed as a command; its arguments are ignored.
		/// </summary>
		[LispFunction("c:helloworld")]
		public void hw(ResultBuffer args)
		{
			Editor ed =  Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
			ed.WriteMessage("\n"+ "Hello World!" + "\n");
		}


		 [LispFunction("getArg")]
		 public ResultBuffer dNetLispDemo02(ResultBuffer myLispArgs)
		 {
			 Editor acEditor = null;
			 acEditor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
			 // A LISP call with no arguments arrives as a null buffer. It is reported in a dialog,
			 // and returning null hands nil back to LISP.
			 if (myLispArgs == null)
			 {
				 MessageBox.Show("No Arguments passed to the .NET function!");
				 return null;
			 }
			 else
			 {
				 Array myargs = null;
				 myargs = myLispArgs.AsArray();
				 TypedValue myTypeValue = new TypedValue();
				 int argumentCount = myargs.Length;

				 MessageBox.Show("\'" + argumentCount.ToString() + "\' arguments were passed to the .NET method.\n");

				 // Shows one dialog per argument with its type code and value. For example,
				 // (getArg 1 "a") reports a count of 2 and then opens two dialogs.
				 for (int i = 0; i < argumentCount; i++)
				 {
					 myTypeValue = (TypedValue)myargs.GetValue(i);
					 MessageBox.Show("TypeCode of argument #\'" + i.ToString() + "\' = " + myTypeValue.TypeCode.ToString() + "\nValue of argument = " + myTypeValue.Value.ToString());
				 }
			 }
			 // The same buffer is handed back, so LISP receives its own arguments as a list.
			 return myLispArgs;
		 }

        //----------------------------------------------------//
        // Method for determining Alignments, Sites and Surfaces
        // in a Civil 3D drawing using the Civil DotNet library
        //----------------------------------------------------//
        [CommandMethod("acCivil3dInfo")]
        public void acCivil3dInfo()
        {
            Autodesk.Civil.ApplicationServices.CivilDocument acCurDoc =
                Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection alignmentIds =
                acCurDoc.GetAlignmentIds();

            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection siteIds =
                acCurDoc.GetSiteIds();

            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection surfaceIds =
                acCurDoc.GetSurfaceIds();

            string str =
                string.Format(
                "\nThis drawing contains {0} alignments, " +
                "{1} sites and {2} surfaces.\n", alignmentIds.Count,
                siteIds.Count, surfaceIds.Count);

            // The counts are stored after the message is formatted, so these fields and the
            // printed text always agree.
            iAlignmentsCount = alignmentIds.Count;
            iSitesCount = siteIds.Count;
            iSurfacesCount = surfaceIds.Count;

            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(str);
        }

		[CommandMethod("ProtoType")]
		public static void ProtoType () 
		{
		}

		[CommandMethod("ProtoTypeDialog")]
		public static void ProtoTypeDialog () 
		{
		}


        /// <summary>
        /// Being static, these values last for the session and are shared by every instance and
        /// command of the class.
        /// </summary>
        public static bool dialogCanceled = false;

		public static string sPavingFeatureAlignment;
		public static string sPavingFeatureType;
		public static string sPavingFeatureComponent;
		public static string sPavingFeatureMode;
		public static string assembliesCollectionFiltered;
		public static string str_assemblyDividedOffset;
		public static string str_assemblyDividedMedian;
		public static string str_assemblyDividedReturn;
		public static string str_assemblyLocalOffset;
		public static string str_assemblyLocalReturn;
		public static short int_rebuild2DControl;
		public static short int_rebuildAfterDialog;
		public static short int_surfaceType;
		public static short int_autoGenerate;
		public static short int_autoDelete;
		public static short int_incrementLinearNormal;
		public static short int_incrementLinearMinimum;
		public static short int_incrementCurvedMinimum;
		public static short int_incrementCurvedNormal;
		public static short int_curbControlReference;
		public static decimal dbl_pavementThicknessDivided;
		public static decimal dbl_pavementThicknessLocal;
		public static string[] arr_assemblies;

		/// <summary>
		/// Queues the expression (check_auth) on the active document's command line with echo off.
		/// SendStringToExecute runs it after the current command ends, not before this method
		/// returns.
		/// </summary>
		public static void aseAuthorize()
		{
			Document adDocCur = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			using(adDocCur.LockDocument())
			{
				adDocCur.SendStringToExecute("( check_auth ) ",true,false,false);
			}
		}

		[LispFunction("postSessionSpecs")]
		public ResultBuffer postSessionSpecs(ResultBuffer arguments)
		{
			string userMachineName;
			string userUserName;
			string userOSversion;
			string userACADversion;
			string userACADbuild;
			string userSPversion;
			string sURLrequest;

			// Reads positions 1 to 6, so LISP must pass at least seven items. Position 0 is not
			// read, and a shorter list raises an out-of-range exception that is not caught here.
			if (arguments == null)
			{
				MessageBox.Show("TOOLKIT ERROR: No Arguments were passed to .NET!");
				// A null buffer gets a one-element buffer holding the number 0 instead of text, so
				// LISP can tell this case from a reply by its type.
				return new ResultBuffer(new TypedValue(5003, 0));
			}
			else
			{
				Array myargs = null;
				myargs = arguments.AsArray();
				userMachineName = System.Convert.ToString(((TypedValue)myargs.GetValue(1)).Value);
				userUserName = System.Convert.ToString(((TypedValue)myargs.GetValue(2)).Value);
				userOSversion = System.Convert.ToString(((TypedValue)myargs.GetValue(3)).Value);
				userACADversion = System.Convert.ToString(((TypedValue)myargs.GetValue(4)).Value);
				userACADbuild = System.Convert.ToString(((TypedValue)myargs.GetValue(5)).Value);
				userSPversion = System.Convert.ToString(((TypedValue)myargs.GetValue(6)).Value);
				// Uri.EscapeDataString encodes spaces, ampersands and other reserved characters.
				// For example, a machine name "Site A&B" is sent as Site%20A%26B, which keeps each
				// value inside its own parameter.
				sURLrequest = "http://www.vendor-portal.example/appuseregistry.php?cl=" + Uri.EscapeDataString(userMachineName) + "&user=" + Uri.EscapeDataString(userUserName) + "&se=" + Uri.EscapeDataString(userOSversion) + "&ve=" + Uri.EscapeDataString(userACADversion) + "&bu=" + Uri.EscapeDataString(userACADbuild) + "&sp=" + Uri.EscapeDataString(userSPversion);
				return getMyWebResponse(sURLrequest);
			}
		}

		[LispFunction("getSingularAuthorization")]
		public ResultBuffer getSingularAuthorization(ResultBuffer arguments)
		{
			if (arguments == null)
			{
				MessageBox.Show("TOOLKIT ERROR: No Arguments were passed to .NET!");
				return new ResultBuffer(new TypedValue(5003, 0));
			}
			else
			{
				Array myargs = null;
				myargs = arguments.AsArray();
				string machineName = System.Convert.ToString(((TypedValue)myargs.GetValue(1)).Value);
				string osVersion = System.Convert.ToString(((TypedValue)myargs.GetValue(2)).Value);
				string windowsUserName = System.Convert.ToString(((TypedValue)myargs.GetValue(3)).Value);
				// Build a URL to query the licensing server
				string sURLrequest = "http://www.vendor-portal.example/sentinel.php?cl=" + Uri.EscapeDataString(machineName) + "&user=" + Uri.EscapeDataString(windowsUserName) + "&se=" + Uri.EscapeDataString(osVersion);
				// This request is made inline instead of through getMyWebResponse and sets no user
				// agent. Failures come back the same way, as the exception message in place of the
				// reply text.
				try
				{
					HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(sURLrequest);
					webRequest.Method = "GET";
					HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
					StreamReader readStream = new StreamReader(webResponse.GetResponseStream());
					string webAnswer = readStream.ReadToEnd();
					return new ResultBuffer(new TypedValue(5005, webAnswer.ToString()));
				}
				catch (Exception e)
				{
					string webAnswer = e.Message;
					return new ResultBuffer(new TypedValue(5005, webAnswer.ToString()));
				}
			}
		}

		[LispFunction("getSingularAuthorization2")]
		public ResultBuffer getSingularAuthorization2(ResultBuffer arguments)
		{
			if (arguments == null)
			{
				MessageBox.Show("TOOLKIT ERROR: No Arguments were passed to .NET!");
				return new ResultBuffer(new TypedValue(5003, 0));
			}
			else
			{
				Array myargs = null;
				myargs = arguments.AsArray();
				// The reads are listed in a different order, but the positions match
				// getSingularAuthorization: 1 is machine, 2 is OS and 3 is user.
				string osVersion = System.Convert.ToString(((TypedValue)myargs.GetValue(2)).Value);
				string machineName = System.Convert.ToString(((TypedValue)myargs.GetValue(1)).Value);
				string windowsUserName = System.Convert.ToString(((TypedValue)myargs.GetValue(3)).Value);
				// Build a URL to query the licensing server
				string sURLrequest = "http://www.vendor-portal.example/sentinel2.php?cl=" + Uri.EscapeDataString(machineName) + "&user=" + Uri.EscapeDataString(windowsUserName) + "&se=" + Uri.EscapeDataString(osVersion);
				return getMyWebResponse(sURLrequest);
			}
		}

		[LispFunction("netGetLicensingStatus")]
		public ResultBuffer netGetLicensingStatus(ResultBuffer arguments)
		{
			if (arguments == null)
			{
				MessageBox.Show("TOOLKIT ERROR: No Arguments were passed to .NET!");
				return new ResultBuffer(new TypedValue(5003, 0));
			}
			else
			{
				Array myargs = null;
				myargs = arguments.AsArray();

				// Only positions 1 and 2 are read, as OS version and then user name, so this call
				// takes its arguments in a different order from the others.
				string osVersion = System.Convert.ToString(((TypedValue)myargs.GetValue(1)).Value);
				string windowsUserName = System.Convert.ToString(((TypedValue)myargs.GetValue(2)).Value);

				// Build a URL to query the licensing server
				string sURLrequest = "http://www.vendor-portal.example/licenseStatus.php?user=" + Uri.EscapeDataString(windowsUserName) + "&se=" + Uri.EscapeDataString(osVersion);
				return getMyWebResponse(sURLrequest);
			}
		}

		/// <summary>
		/// Used by most of the LISP functions. The request is a default GET and the whole body is
		/// read as one string. Any exception, such as a network failure, an HTTP error status or a
		/// malformed address, is caught and its message returned instead. Callers therefore always
		/// receive a one-element text buffer and must tell errors from replies by content.
		/// </summary>
		public static ResultBuffer getMyWebResponse(string webAddress)
		{
				try
				{
					HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(webAddress);
					webRequest.UserAgent = "Toolkit Client";
					HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
					StreamReader readStream = new StreamReader(webResponse.GetResponseStream());
					string webAnswer = readStream.ReadToEnd();
					return new ResultBuffer(new TypedValue(5005, webAnswer.ToString()));
				}
				catch (Exception e)
				{
					string webAnswer = e.Message;
					return new ResultBuffer(new TypedValue(5005, webAnswer.ToString()));
				}
			}

		[LispFunction("getStandardLayerName")]
		public ResultBuffer getStandardLayerName(ResultBuffer arguments)
		{
			if (arguments == null)
			{
				MessageBox.Show("TOOLKIT ERROR: No Arguments were passed to .NET!");
				// Here a null buffer yields an empty text value instead of 0, so callers always
				// see the same type as a normal reply.
				return new ResultBuffer(new TypedValue(5005, ""));
			}
			else
			{
				Array myargs = null;
				myargs = arguments.AsArray();
				// Needs at least four items, and position 0 is not read.
				string serial = System.Convert.ToString(((TypedValue)myargs.GetValue(1)).Value);
				string productId = System.Convert.ToString(((TypedValue)myargs.GetValue(2)).Value);
				string code = System.Convert.ToString(((TypedValue)myargs.GetValue(3)).Value);

				string sURLrequest = "http://www.vendor-portal.example/getStandardLayerName.php?serial=" + Uri.EscapeDataString(serial) + "&pId=" + Uri.EscapeDataString(productId) + "&code=" + Uri.EscapeDataString(code);
				return getMyWebResponse(sURLrequest);
			}
		}

		[LispFunction("putStandardLayerName")]
		public ResultBuffer putStandardLayerName(ResultBuffer arguments)
		{
			if (arguments == null)
			{
				MessageBox.Show("TOOLKIT ERROR: No Arguments were passed to .NET!");
				return new ResultBuffer(new TypedValue(5005, ""));
			}
			else
			{
				Array myargs = null;
				myargs = arguments.AsArray();
				string serial = System.Convert.ToString(((TypedValue)myargs.GetValue(1)).Value);
				string productId = System.Convert.ToString(((TypedValue)myargs.GetValue(2)).Value);
				string code = System.Convert.ToString(((TypedValue)myargs.GetValue(3)).Value);
				// Position 4 adds the layer name, so this call needs at least five items.
				string layerName = System.Convert.ToString(((TypedValue)myargs.GetValue(4)).Value);
				string sURLrequest = "http://www.vendor-portal.example/putStandardLayerName.php?serial=" + Uri.EscapeDataString(serial) + "&pId=" + Uri.EscapeDataString(productId) + "&code=" + Uri.EscapeDataString(code) + "&layerName=" + Uri.EscapeDataString(layerName);
				return getMyWebResponse(sURLrequest);
			}
		}
    }
}
