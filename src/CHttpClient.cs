/*
 * Sends form-encoded POST requests and turns image files into printer bit-image bytes. CHttpClient
 * collects name/value pairs through AddParameter, joins them into a UTF-8 body, and posts it to
 * the URL set with SetURL. connect returns the response body, and connectCallBack passes that body
 * to a subclass's ResponseCallBack. One cookie collection is shared across calls: it is sent with
 * every request and filled from the first successful response. ImagePrint scales an image and
 * thresholds it into a dot grid in GetBitmapData, and GetLogo packs that grid into 24-dot-high
 * bands of escape-code commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace JalroFen
{
    /// <summary>
    /// Subclasses must implement ResponseCallBack. The constructor calls Init, so both parameter
    /// lists exist before any AddParameter call.
    /// </summary>
    public abstract class CHttpClient
    {
        private string url;
        private string resultCode;
        private string resultMsg;
        /// <summary>
        /// parameterName and parameterValue are parallel lists: entry i of one pairs with entry i
        /// of the other, and AddParameter keeps their lengths equal.
        /// </summary>
        private List<string> parameterName;
        private List<string> parameterValue;

        /// <summary>
        /// Null until setCookie is called or a 200 response arrives. While non-null, it is attached
        /// to every request.
        /// </summary>
        private CookieCollection cookiecollection;
        public void SetURL(String s) { this.url = s; }
        public String GetURL() { return url; }
        public void setResultCode(String s) { this.resultCode = s; }
        public String getResultCode() { return resultCode; }
        public void setResultMsg(String s) { this.resultMsg = s; }
        public String getResultMsg() { return resultMsg; }

        public CHttpClient()
        {
            Init();
        }
        public CookieCollection getCookie()
        {
            return cookiecollection;
        }
        public void setCookie(CookieCollection _cc)
        {
            cookiecollection = _cc;
        }
        /// <summary>
        /// connect never clears the parameters, so call this between requests to start a new
        /// parameter set; otherwise earlier pairs are posted again.
        /// </summary>
        public void Init()
        {
            parameterName = new List<string>();
            parameterValue = new List<string>();
        }
        /// <summary>
        /// Pairs are stored as given and joined without escaping, so a value holding '&amp;' or '='
        /// reaches the server as extra fields.
        /// </summary>
        public void AddParameter(String sName, String sValue)
        {
            this.parameterName.Add(sName);
            this.parameterValue.Add(sValue);
        }
        /// <summary>
        /// Accepts the server certificate only when SslPolicyErrors reports no problem.
        /// </summary>
        public static bool ValidateServerCertificate(
          object sender,
          X509Certificate certificate,
          X509Chain chain,
          System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        
        // callback
        public void connectCallBack()
        {
            // Runs synchronously on the calling thread. If connect throws, ResponseCallBack is not
            // called.
            ResponseCallBack(connect());
        }
        // callback
        public abstract void ResponseCallBack(String s);

        /// <summary>
        /// Returns the UTF-8 body of a 200 response. Any other status, and any failure while
        /// writing or reading, ends in an exception for the caller.
        /// </summary>
        public String connect()
        {
            byte[] data = GetParameterList();
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            // A null proxy makes the request go directly to the host.
            request.Proxy = null;
            request.Credentials = CredentialCache.DefaultCredentials;
            // ServicePointManager is process-wide, so this callback applies to every HTTPS
            // connection in the process, not just this request.
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
              new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // Each request gets a new container, so cookies carry between calls only through
            // cookiecollection.
            request.CookieContainer = new CookieContainer();
            if (cookiecollection != null)
            {
                request.CookieContainer.Add(cookiecollection);
            }
            // Must be set before GetRequestStream. For the pairs a=1 and b=2 the body is
            // "a=1&b=2&", which is 8 bytes.
            request.ContentLength = data.Length;
            try
            {
                using (Stream outputstream = request.GetRequestStream())
                {
                    outputstream.Write(data, 0, data.Length);
                }
            }
            catch(Exception e)
            {
                throw e;
            }
            try
            {
                // Disposing the response frees its connection; left open, the third post waits
                // forever for one.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Error-range statuses surface as a WebException from GetResponse, so the else
                    // branch sees other non-200 codes such as 204.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // Cookies are taken from the first successful response only. Later ones are
                        // not stored unless setCookie(null) clears the collection first.
                        if (cookiecollection == null)
                        {
                            // The stored collection is attached to every later request through the
                            // container built above.
                            cookiecollection = response.Cookies;
                        }
                        using (Stream instream = response.GetResponseStream())
                        using (StreamReader sr = new StreamReader(instream, Encoding.UTF8))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                    else
                    {
                        throw new Exception("서버로 부터 비 정상 메세지 수신 함 Error Code [" + response.StatusCode + "]");
                    }
                }
            }
            catch(Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Builds "n1=v1&amp;n2=v2&amp;", with an ampersand after every pair. With no parameters it
        /// returns an empty array, so the request is sent with ContentLength 0.
        /// </summary>
        private byte[] GetParameterList()
        {
            int i = 0;
            StringBuilder sb = new StringBuilder();
            for (i = 0; i < this.parameterName.Count; i++)
            {
                sb.Append(this.parameterName[i]);
                sb.Append("=");
                sb.Append(this.parameterValue[i]);
                sb.Append("&");
            }
            return Encoding.UTF8.GetBytes(sb.ToString());
        }
    }

    class ImagePrint
    {
        /// <summary>
        /// Returns null when the file does not exist. Otherwise the result sets 24-dot line
        /// spacing, emits one band per 24 image rows, and then sets the spacing to 30.
        /// </summary>
        public byte[] GetLogo(string LogoPath, int printWidth)
        {
            List<byte> byteArrayList = new List<byte>();

            if (!File.Exists(LogoPath))
            {
                return null;
            }

            BitmapData data = GetBitmapData(LogoPath, printWidth);
            BitArray dots = data.Dots;
            // On a little-endian machine, width[0] is the low byte. For example, 384 gives 0x80
            // then 0x01.
            byte[] width = BitConverter.GetBytes(data.Width);

            int offset = 0;
            // Setting line spacing to 24 dots makes each band's line feed advance exactly one band
            // height, so bands print without gaps.
            byteArrayList.Add(Convert.ToByte(27));
            byteArrayList.Add(Convert.ToByte('3'));
            byteArrayList.Add((byte)24);

            // For a height of 50, offset takes 0, 24 and 48, giving three bands. The last band
            // covers rows 48 to 71.
            while (offset < data.Height)
            {
                byteArrayList.Add(Convert.ToByte(27));
                byteArrayList.Add(Convert.ToByte('*'));         // bit-image mode
                byteArrayList.Add((byte)33);          // 24-dot double-density
                byteArrayList.Add(width[0]);  // width low byte
                byteArrayList.Add(width[1]);  // width high byte

                for (int x = 0; x < data.Width; ++x)
                {
                    // Each column sends three bytes, k = 0 to 2, covering 8 rows each. Bit b goes
                    // to position 7-b, so the top row is the most significant bit.
                    for (int k = 0; k < 3; ++k)
                    {
                        byte slice = 0;
                        for (int b = 0; b < 8; ++b)
                        {
                            // offset is a multiple of 24, so this equals offset + 8k + b. With
                            // offset 24, k 2 and b 3, it gives y = (3+2)*8+3 = 43.
                            int y = ((offset / 8) + k) * 8 + b;
                            int i = (y * data.Width) + x;
                            Boolean v = false;
                            // Indexes past the end of the grid come from rows below the image, and
                            // they stay unset so the last band is padded with blank dots.
                            if (i < dots.Length)
                            {
                                v = dots[i];
                            }
                            slice |= (byte)((v ? 1 : 0) << (7 - b));
                        }

                        byteArrayList.Add(slice);
                    }
                }
                offset += 24;
                // The line feed advances by the 24-dot spacing set before the loop.
                byteArrayList.Add(Convert.ToByte(10));
            }
            // Restore the line spacing to the default of 30 dots.
            byteArrayList.Add(Convert.ToByte(27));
            byteArrayList.Add(Convert.ToByte('3'));
            byteArrayList.Add(30);

            return byteArrayList.ToArray();
        }

        /// <summary>
        /// Scales the image so its width becomes the given width, with height scaled by the same
        /// ratio and nearest-neighbour sampling. A 768x400 image at width 384 gives ratio 0.5 and a
        /// 384x200 grid, and each output pixel x reads source column 2x.
        /// </summary>
        private BitmapData GetBitmapData(String bmpFileName, int width)
        {
            // The bitmap is disposed on return, and only the computed dot grid is kept.
            using (var bitmap = (Bitmap)Bitmap.FromFile(bmpFileName))
            {
                // A pixel becomes a printed dot when its luminance is below 127. White (255)
                // prints nothing.
                var threshold = 127;
                var index = 0;
                double rate = width;
                double pixelRatio = rate / bitmap.Width;
                var h = (int)(bitmap.Height * pixelRatio);
                var w = (int)(bitmap.Width * pixelRatio);
                var dimensions = w * h;
                var dots = new BitArray(dimensions);

                for (var y = 0; y < h; y++)
                {
                    for (var x = 0; x < w; x++)
                    {
                        var _x = (int)(x / pixelRatio);
                        var _y = (int)(y / pixelRatio);

                        var color = bitmap.GetPixel(_x, _y);
                        // Weighted grey level. Pure red (255,0,0) gives 76, which is below the
                        // threshold and therefore printed.
                        var luminance = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
                        // Stored row by row, so dot (x, y) sits at y*w + x, the same formula
                        // GetLogo uses to read it.
                        dots[index] = (luminance < threshold);
                        index++;
                    }
                }

                return new BitmapData()
                {
                    Dots = dots,
                    Height = h,
                    Width = w
                };
            }
        }

        /// <summary>
        /// Holds the result of GetBitmapData. Dots has Width*Height entries in row-by-row order.
        /// </summary>
        private class BitmapData
        {
            public BitArray Dots
            {
                get;
                set;
            }

            public int Height
            {
                get;
                set;
            }

            public int Width
            {
                get;
                set;
            }
        }
    }
}
