/*
 * Static helpers that delete old JPEG images under the working directory and post a message to a
 * web endpoint. Cleanup depends on Program.numDayToDelete. The notification packs fixed fields and
 * the message into a dictionary, sends it through TGMTonline.SendPOSTrequest, and shows errors on
 * the FormMain instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;
using Newtonsoft.Json;

using WelsaTro;



namespace Checkin
{
    public class Util
    {
        public static void RemoveOldImage()
        {
            // A zero or negative day count turns cleanup off entirely.
            if (Program.numDayToDelete <= 0)
                return;
            
            // The search is recursive, so images in every subfolder are checked too.
            var files = Directory.GetFiles(Directory.GetCurrentDirectory(), "*.jpg", SearchOption.AllDirectories);

            foreach (var file in files)
            {
                FileInfo fileInfo = new FileInfo(file);
                var createdDate = fileInfo.CreationTime;

                // Days counts whole elapsed days only; with a limit of 7, a file 7 days 23 hours
                // old stays, while one 8 days old is deleted.
                if((DateTime.Now - createdDate).Days > Program.numDayToDelete)
                {
                    File.Delete(file);
                }
            }
        }

        public static void SendFCMnotification(string message)
        {
            var url = "https://notify.example/api/contactmessage/send";

            var secretKey = "YOUR_SECRET_KEY";
            var receiver = "receiver@example.com";
            var fullName = "PRJ4.9";
            var email = "PRJ4.9";
            
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "secretkey", secretKey},
                { "receiver", receiver },
                { "fullName", fullName },
                { "email", email },
                { "message", message }
            };

            try
            {
                // Exceptions thrown by this call are shown in the main form instead of propagating
                // to the caller.
                TGMTonline.SendPOSTrequest(url, data, OnResponse);
            }
            catch (Exception e)
            {
                FormMain.GetInstance().PrintError(e.Message);
            }
        }

        private static void OnResponse(int statusCode, string response)
        {

        }
    }
}
