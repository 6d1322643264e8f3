using System;
using Newtonsoft.Json.Linq;

namespace JalroFen
{
    /// <summary>
    /// Client of the order server. Every answer is a JSON object with resultCode and resultMsg; an
    /// answer that holds orderList goes to the main window.
    /// </summary>
    public class COrderClient : CHttpClient
    {
        private Form1 form;

        public COrderClient(Form1 form)
        {
            this.form = form;
        }

        public override void ResponseCallBack(String s)
        {
            JObject json = JObject.Parse(s);
            setResultCode((string)json["resultCode"]);
            setResultMsg((string)json["resultMsg"]);
            if (json["orderList"] != null && getResultCode() == "0000")
            {
                form.SetOrderList((JArray)json["orderList"]);
            }
        }
    }
}
