/*
 * Runs a local HTTP server process for each test on a free loopback port, points NetworkManager
 * and the Slack VOC webhook at it, and drives the coupon and inquiry popups through real requests.
 * Lines the server prints are collected so tests can check what it received. WaitFor pumps engine
 * frames while a request is under way, so responses are handled on the test thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DefineEnum;
using UnityEngine;
using Xunit;

// Coupons and inquiries through the stand-in server on 127.0.0.1.
public class NetworkTests : GameTest
{
    readonly Process server;
    readonly List<string> printed = new List<string>();

    public NetworkTests()
    {
        // Listening on port 0 lets the OS pick a free port, which is read back and released so the
        // server can bind it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe");
        server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
        // Output arrives on another thread, hence the lock; a null line marks the end of the
        // stream and is skipped.
        server.OutputDataReceived += (s, e) => { lock (printed) if (e.Data != null) printed.Add(e.Data); };
        server.BeginOutputReadLine();
        // No request is sent until the server has printed "listening".
        WaitFor(() => Printed().Contains("listening"));

        HDNetwork.NetworkManager.ServerURL = "http://127.0.0.1:" + port + "/";
        Model.Slack.WebhookURL[Model.Slack.Channel.VOC] = "http://127.0.0.1:" + port + "/slack/voc";
    }

    public override void Dispose()
    {
        // The server is killed before the base class deletes the data folder.
        server.Kill();
        base.Dispose();
    }

    string Printed() { lock (printed) return string.Join("\n", printed); }

    /// <summary>
    /// Runs a frame every 20 ms so network callbacks get handled, for at most 20 seconds, and then
    /// fails the test if the condition still does not hold.
    /// </summary>
    static void WaitFor(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 20000)
        {
            Engine.Frame();
            System.Threading.Thread.Sleep(20);
        }
        Assert.True(done());
    }

    /// <summary>
    /// Redeems a code through the popup, checks that the indicator shows while waiting and hides
    /// once a result popup opens, and closes every popup before returning the texts so the next
    /// call starts clean.
    /// </summary>
    string[] Redeem(string code)
    {
        GameObject popup = Find("CouponPopup");
        popup.SetActive(true);
        popup.GetComponent<CouponPopup>().CouponLabel.text = code;
        popup.GetComponent<CouponPopup>().CouponOkClick();
        Assert.True(Find("IndicatorObject").activeSelf);
        WaitFor(() => PopupTexts().Length > 0);
        Assert.False(Find("IndicatorObject").activeSelf);
        string[] texts = PopupTexts();
        HDPopup.PopupManager.instance.CloseAllPopup();
        return texts;
    }

    [Fact]
    public void ACouponIsRedeemedOnce()
    {
        // The lower-case code succeeds and the server prints it in upper case; the upper-case form
        // then counts as already used.
        Assert.Equal(new[] { Text("Popup_Coupon_SuccessText") }, Redeem("welcome100"));
        Assert.Equal(100, DM.m_nMagicStone);
        Assert.Contains("coupon WELCOME100", Printed());

        Assert.Equal(new[] { Text("Popup_Coupon_UsedText") }, Redeem("WELCOME100"));
        Assert.Equal(new[] { Text("Popup_Coupon_FailedText") }, Redeem("nosuchcode"));
        Assert.Equal(100, DM.m_nMagicStone);
    }

    [Fact]
    public void EveryCouponProductIsGranted()
    {
        for (var product = CouponProductType.MagicStone; product < CouponProductType.Max; product++)
        {
            // Responses are fed straight into OnResponse with no request, one per product id from
            // MagicStone up to Max, each with value 3.
            new Web_Coupon(null).OnResponse("{\"result\":\"ok\",\"product\":" + (int)product + ",\"value\":3}");
        }

        Assert.Equal(3, DM.m_nMagicStone);
        Assert.Equal(3, DM.m_nGold);
        Assert.All(DM.m_vStoreBuffData, buff => Assert.Equal(3, buff.fTime));
        Assert.All(DM.m_vHeroItemData, item => Assert.Equal(3, item.nItemCount));
    }

    [Fact]
    public void AnInquiryGoesToTheVocChannel()
    {
        GameObject popup = Find("VocPopup");
        popup.SetActive(true);
        VocPopup voc = popup.GetComponent<VocPopup>();
        voc.EmailLabel.text = "me@example.com";
        voc.MessageLabel.text = "Message";
        // The first click with the text "Message" must leave the popup open, so that text is not
        // sent.
        voc.CouponOkClick();
        Assert.True(popup.activeSelf);

        voc.MessageLabel.text = "My runes are gone";
        voc.CouponOkClick();

        Assert.False(popup.activeSelf);
        WaitFor(() => Printed().Contains("email: me@example.com"));
        Assert.Contains("slack voc: My runes are gone", Printed());
        // Exactly one VOC message is expected, so the rejected first click sent nothing.
        Assert.Equal(1, Printed().Split(new[] { "slack voc:" }, StringSplitOptions.None).Length - 1);
    }
}
