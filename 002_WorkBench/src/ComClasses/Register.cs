/*
 * Stores a registration key. The constructor first tries to post the key with a machine
 * fingerprint value to a web form endpoint. Any failure in that step is ignored, and the key is
 * then always saved through DBMethods.UpdateKey.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Windows.Forms;
using Define.Utilities;
using Define.Interface;

namespace WorkBench.ComClasses
{
    class Register
    {
        public Register(string key)
        {
            // Exceptions from fingerprinting or sending are swallowed, and SendKey's bool result
            // is not checked. The local update below therefore runs whether or not the post
            // reached the server.
            try
            {
                string mac = FingerPrint.Value(true);
                SendKey(mac, key);
            }
            catch (Exception) { }

            DBMethods.UpdateKey(key);
        }


        /// <summary>
        /// Sends the form body by POST and reads the whole response without inspecting it. Returns
        /// true once a response has been read, and false if any step throws.
        /// </summary>
        private bool SendKey(string mac, string key)
        {
            try
            {
                WebRequest webRequest = WebRequest.Create("http://www.registration.example/includes/sendmail.php");

                webRequest.Method = "POST";
                // The recipient and sender addresses are already percent-encoded (%40 for @). The
                // key goes in the name field and the fingerprint in the content field.
                string postData = "to=register%40registration.example&name=" + key + "&email=sender%40registration.example&content=" + mac;

                byte[] byteArray = Encoding.UTF8.GetBytes(postData);

                webRequest.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is the byte count of the UTF-8 body, not the character count, and
                // is set before the request stream is opened.
                webRequest.ContentLength = byteArray.Length;

                Stream dataStream = webRequest.GetRequestStream();

                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();

                WebResponse webResponse = webRequest.GetResponse();

                dataStream = webResponse.GetResponseStream();

                StreamReader reader = new StreamReader(dataStream);

                string response = reader.ReadToEnd();

                reader.Close();
                dataStream.Close();
                webResponse.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
