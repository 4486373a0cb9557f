/*
 * Moves files to and from HTTP servers. GetFile streams a URL's response body into a caller's
 * stream. PutFileV3 builds a multipart/form-data POST in memory holding appid, roleid and sign
 * fields plus the file bytes, and returns the response text. PutFile sends a local file by HTTP
 * PUT to a URL and headers built by Utils from bucket and key. The PutFileV2 overloads only
 * forward. All three read the body of error statuses through GetResponseNoException. GetFile and
 * PutFileV3 discard exceptions, while PutFile logs and rethrows them.
 */
using System;
using System.Net;
using System.IO;
using System.Text;

namespace UFileCSharpSDK
{
    public class Proxy
    {

        public static void GetFile(string url, Stream stream)
        {
            HttpWebRequest req = null;
            HttpWebResponse rsp = null;
            try
            {
                req = (HttpWebRequest)WebRequest.Create(url);
                req.KeepAlive = false;
                // An error status still yields a response, so an error body would be copied into
                // the caller's stream like any other.
                rsp = req.GetResponseNoException();
                Stream s = rsp.GetResponseStream();

                int count;
                byte[] bytes = new byte[1024];
                // Copies in chunks of up to 1024 bytes until Read returns 0 at end of stream; a
                // 2500-byte body is written as 1024, 1024 and 452 bytes.
                while ((count = s.Read(bytes, 0, bytes.Length)) != 0)
                {
                    stream.Write(bytes, 0, count);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on success and on failure, so the request and the response are released
                // either way.
                if (req != null) req.Abort();
                if (rsp != null) rsp.Close();
            }
        }

        public static string PutFileV3(string upLoadUrl, string appid, string sign, string roleid, string file, byte[] fileBytes)
        {
            string srcString = string.Empty;
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;

            try
            {
                // The boundary is dashes followed by the current tick count in hex, so it differs
                // between calls.
                String boundary = "----------------------------" + DateTime.Now.Ticks.ToString("x");

                httpWebRequest = (HttpWebRequest)WebRequest.Create(upLoadUrl);
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                httpWebRequest.Method = "POST";
                httpWebRequest.KeepAlive = true;
                httpWebRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

                MemoryStream memStream = new MemoryStream();
                byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

                // Each field begins with its own CRLF and delimiter, so the three text fields need
                // no separate delimiter writes; they are written in the order appid, roleid, sign.
                string formdataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";

                string valueStringTemp = string.Format(formdataTemplate, "appid", appid);
                byte[] valueBytes = System.Text.Encoding.UTF8.GetBytes(valueStringTemp);
                memStream.Write(valueBytes, 0, valueBytes.Length);

                string valueRoleTemp = string.Format(formdataTemplate, "roleid", roleid);
                byte[] roleBytes = System.Text.Encoding.UTF8.GetBytes(valueRoleTemp);
                memStream.Write(roleBytes, 0, roleBytes.Length);

                string valueSignTemp = string.Format(formdataTemplate, "sign", sign);
                byte[] signBytes = System.Text.Encoding.UTF8.GetBytes(valueSignTemp);
                memStream.Write(signBytes, 0, signBytes.Length);
                // This delimiter opens the file part that follows the sign field.
                memStream.Write(boundarybytes, 0, boundarybytes.Length);

                //上传图片流
                string headerstring = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n Content-Type: application/octet-stream\r\n\r\n";
                // Both the part name and the filename are "image", whatever file is given.
                string fileTemp = string.Format(headerstring, "image", "image");

                byte[] fileBytess = System.Text.Encoding.UTF8.GetBytes(fileTemp);
                memStream.Write(fileBytess, 0, fileBytess.Length);

                // Bytes passed by the caller take precedence. The path is read only when fileBytes
                // is null and file is non-empty. If fileBytes is null and file is empty, fileBytes
                // stays null, the Write below throws, and the catch returns an empty string.
                if (fileBytes == null)
                {
                    if (file != string.Empty)
                    {
                        FileStream fs = System.IO.File.OpenRead(file);
                        fileBytes = new byte[fs.Length];
                        fs.Read(fileBytes, 0, fileBytes.Length);
                        fs.Seek(0, SeekOrigin.Begin);
                        fs.Close();
                    }
                }
                
                memStream.Write(fileBytes, 0, fileBytes.Length);
                byte[] endBoundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                memStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);

                // ContentLength is set from the fully buffered body before the request stream is
                // obtained, because HttpWebRequest does not allow it to be set afterwards.
                httpWebRequest.ContentLength = memStream.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                // The writes left Position at the end; rewinding makes the copy start from the
                // first byte of the body.
                memStream.Position = 0;

                Utils.CopyNBit(requestStream, memStream, memStream.Length);

                memStream.Close();
                // Closing the request stream completes the body before the response is requested.
                requestStream.Close();

                httpWebResponse = httpWebRequest.GetResponseNoException();

                Stream responseStream = httpWebResponse.GetResponseStream();
                // Decodes the reply with Encoding.Default, the platform's default encoding, rather
                // than with UTF-8.
                srcString = new StreamReader(responseStream, System.Text.Encoding.Default).ReadToEnd();
            }
            catch (Exception)
            {
                // Any failure, from reading the file to the network, is reported only as an empty
                // string.
                srcString = string.Empty;
            }
            finally
            {
                if (httpWebRequest != null) httpWebRequest.Abort();
                if (httpWebResponse != null) httpWebResponse.Close();
            }

            return srcString;
        }

        public static string PutFileV2(string upLoadUrl, string appid, string sign, string roleid, string file, byte[] fileStream)
        {
            return PutFileV3(upLoadUrl, appid, sign, roleid, file, fileStream);
        }

        public static string PutFile(string bucket, string key, string file)
        {

            // The check runs before the try block, so a missing file throws without being logged
            // to the console.
            if (!System.IO.File.Exists(file))
            {
                throw new Exception(string.Format("{0} does not exist", file));
            }

            String response = String.Empty;
            HttpWebRequest req = null;
            HttpWebResponse rsp = null;

            try
            {
                req = (HttpWebRequest)WebRequest.Create(Utils.GetURL(bucket, key));
                req.KeepAlive = false;

                // Headers are set before the file body is copied into the request.
                Utils.SetHeaders(req, file, bucket, key, "PUT");
                Utils.CopyFile(req, file);

                rsp = req.GetResponseNoException();
                Stream stream = rsp.GetResponseStream();
                response = new StreamReader(stream).ReadToEnd();
            }
            catch (Exception E)
            {
                System.Console.WriteLine(E.ToString());
                // A bare throw rethrows the original exception with its stack trace, after it has
                // been written to the console.
                throw;
            }
            finally
            {
                if (req != null) req.Abort();
                if (rsp != null) rsp.Close();
            }
            return response;
        }

        public static string PutFileV2(string bucket, string key, string file)
        {
            return PutFile(bucket, key, file);
        }
    }
}
