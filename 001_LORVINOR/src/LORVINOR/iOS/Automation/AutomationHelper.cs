/*
 * Reports an automation run in two cases: a key in the app bundle's Info dictionary contains
 * "fccmarshaller" in any letter case, or the user default IsRunningOnCloudAndroid is true.
 */
using System;
using System.Linq;
using Foundation;
using LORVINOR.Forms;
using UIKit;

namespace LORVINOR.iOS.Automation
{
    public class AutomationHelper
    {
        public static bool IsAutomationBuild => NSBundle.MainBundle.InfoDictionary.Keys
            .Select(k => k.ToString())
            .Any(s => s.ToLower().Contains("fccmarshaller")) || NSUserDefaults.StandardUserDefaults.BoolForKey("IsRunningOnCloudAndroid");
    }
}
