// Stand-in for the game's server and for Slack's webhook, listening on 127.0.0.1 at the port given.
// POST /coupon {"coupon":CODE,"uid":ID} answers {"result":"ok","product":N,"value":N}, "used" or "invalid";
// POST /slack/voc {"text":...} prints the message. Usage: mono Server.exe PORT
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using LitJson;

public static class Program
{
    enum CouponProductType { MagicStone, Gold, AutoSkill, AutoSwordAttack, AutoHeal, GameSpeed, GoldAcc, SwordMaterial, ArmorMaterial, ShieldMaterial, HelmetMaterial }

    public static void Main(string[] args)
    {
        var coupons = new Dictionary<string, string[]>();
        foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "coupons.txt")))
        {
            if (line.StartsWith("#") || line.Trim() == "") continue;
            string[] cells = line.Split('\t');
            coupons[cells[0]] = cells;
        }
        var used = new HashSet<string>();

        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
        listener.Start();
        Console.WriteLine("listening on http://127.0.0.1:" + args[0] + "/");

        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string answer = "{}";
            string path = context.Request.Url.AbsolutePath;
            if (path == "/coupon")
            {
                string code = (string)JsonMapper.ToObject(body)["coupon"];
                string[] coupon;
                if (!coupons.TryGetValue(code, out coupon)) answer = "{\"result\":\"invalid\"}";
                else if (!used.Add(code)) answer = "{\"result\":\"used\"}";
                else answer = "{\"result\":\"ok\",\"product\":" + (int)Enum.Parse(typeof(CouponProductType), coupon[1]) + ",\"value\":" + int.Parse(coupon[2]) + "}";
                Console.WriteLine("coupon " + code + ": " + answer);
            }
            else if (path == "/slack/voc")
            {
                // Slack's incoming webhooks post the text to a channel, but this stub only prints
                // it to the console and answers with the default "{}".
                Console.WriteLine("slack voc: " + (string)JsonMapper.ToObject(body)["text"]);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
