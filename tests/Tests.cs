/*
 * Checks InterfaceHandler through the stub engine, each test on a fresh scene from
 * Program.BuildScene: section colors and visibility, Open and Close triggers, printed contact
 * addresses, and a tween's timing and return.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests
{
    private InterfaceHandler ui = Program.BuildScene();

    /// <summary>
    /// isOpen is static and outlives each Tests instance that xUnit creates per test, and this
    /// reset runs after the field initializer has built the scene.
    /// </summary>
    public Tests() => InterfaceHandler.isOpen = false;

    [Fact]
    public void OpenSectionRecolorsAndShowsOnlyItsContent()
    {
        var opens = new Action[] { ui.OpenDizainas, ui.OpenReklama, ui.OpenKonsultavimas };
        var colors = new[] { ui.DizainoBackground, ui.ReklamosBackground, ui.KonsultavimoBackground };
        for (int i = 0; i < 3; i++)
        {
            opens[i]();
            Assert.Equal(colors[i], ui.Background.color);
            // Only the i-th child of Content may stay active.
            Assert.Equal(new[] { ui.Content.GetChild(i) }, ui.Content.Cast<Transform>().Where(child => child.gameObject.activeSelf));
        }
        Assert.Equal(new[] { "Open" }, ui.GetComponent<Animator>().triggers);
    }

    [Fact]
    public void CloseWindowLetsTheNextOpenFire()
    {
        ui.OpenReklama();
        ui.CloseWindow();
        Assert.False(InterfaceHandler.isOpen);
        ui.OpenDizainas();
        Assert.Equal(new[] { "Open", "Close", "Open" }, ui.GetComponent<Animator>().triggers);
    }

    [Fact]
    public void ContactLinksOpenTheirAddresses()
    {
        var output = new StringWriter();
        // The stub's OpenURL writes to the console, so redirecting it captures each address.
        Console.SetOut(output);
        ui.OpenWebsite();
        ui.OpenMail();
        ui.OpenFacebook();
        Assert.Equal("OpenURL http://studio.example/\nOpenURL mailto:info@studio.example\nOpenURL https://www.facebook.com/examplestudio\n", output.ToString());
    }

    [Fact]
    public void TweenPlaysThenEasesBackToFrom()
    {
        var tween = ui.Di.GetComponent<TweenPosition>();
        float start = Time.time;
        ui.PlayTweenDi(0.5f);
        // The stub coroutine runs to its end inside the call, and Time.time is not reset between
        // tests, so elapsed game time is the difference from start.
        Assert.InRange(Time.time - start, 0.9f, 1.2f);
        Assert.False(tween.enabled);
        Assert.Equal(tween.from, ui.Di.transform.localPosition);
    }
}
