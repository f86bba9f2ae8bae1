/*
 * Each test runs on a fresh instance. Its constructor builds a hero tagged "player" with a
 * Rigidbody2D, an Animator and the player script, sets a jump force of 7 and a score Text, then
 * sends Start. Frame stands in for one engine frame: it sets the static Input, sends the three
 * update messages and reads velocity, facing and isRunning back. Tagged supplies bare tagged
 * colliders as touch partners.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class: its tests share the stand-in's static Input and scene, so they don't run in parallel.
public class GameTests
{
    readonly GameObject hero = new() { tag = "player" };
    readonly Rigidbody2D body;
    readonly Animator anim;
    readonly Text score = new GameObject().AddComponent<Text>();

    public GameTests()
    {
        body = hero.AddComponent<Rigidbody2D>();
        anim = hero.AddComponent<Animator>();
        var script = hero.AddComponent<player>();
        script.jumpforce = 7;
        script.textscore = score;
        hero.SendMessage("Start");
    }

    (float, float, float, bool) Frame(float horizontal, float vertical = 0, bool space = false)
    {
        Input.axes["Horizontal"] = horizontal;
        Input.axes["Vertical"] = vertical;
        // A fresh set each call keeps Space down for this frame only.
        Input.keysDown = space ? new() { KeyCode.Space } : new();
        hero.SendMessage("Update");
        hero.SendMessage("FixedUpdate");
        hero.SendMessage("LateUpdate");
        return (body.velocity.x, body.velocity.y, hero.transform.eulerAngles.y, anim.GetBool("isRunning"));
    }

    static Collider2D Tagged(string tag) => new GameObject { tag = tag }.AddComponent<Collider2D>();

    [Fact]
    public void MenuChangesSceneAndQuits()
    {
        var menu = new GameObject();
        menu.AddComponent<Navigation>().GantiScene("scene1");
        Assert.Equal("scene1", SceneManager.activeSceneName);
        menu.AddComponent<navigation>().GantiScene("menu");
        Assert.Equal("menu", SceneManager.activeSceneName);
        var quit = false;
        Application.quitting += () => quit = true;
        menu.GetComponent<Navigation>().Keluar();
        Assert.True(quit);
    }

    [Fact]
    public void RunsAndFaces()
    {
        // Horizontal 1 should give x velocity 5 and facing 0; -1 gives -5 and turns to 180; 0
        // stops running but keeps 180.
        Assert.Equal((5f, 0f, 0f, true), Frame(1));
        Assert.Equal((-5f, 0f, 180f, true), Frame(-1));
        Assert.Equal((0f, 0f, 180f, false), Frame(0));
        Frame(1);
        Frame(1);
        // Facing is by rotation: localScale.x stays 1 after turning back right.
        Assert.Equal(1, hero.transform.localScale.x);
    }

    [Fact]
    public void JumpsAgainOnlyAfterTanah()
    {
        Assert.Equal(7, Frame(0, 0, true).Item2);
        // Batu comes first, while the hero is still airborne from the first jump, so it must leave
        // isJumping set and refuse the jump; Tanah clears it and lets the next jump reach 7 again.
        foreach (var (tag, jump) in new[] { ("Batu", 0f), ("Tanah", 7f) })
        {
            Frame(0, 1);
            // Zeroing velocity makes a refused jump read 0 rather than what the previous jump
            // left.
            body.velocity = new Vector2(0, 0);
            hero.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Tagged(tag).gameObject });
            Assert.Equal(tag == "Batu", anim.GetBool("isJumping"));
            Assert.Equal(jump, Frame(0, 0, true).Item2);
        }
    }

    [Fact]
    public void PickupsScoreAndGo()
    {
        var pickup = Tagged("senjata").gameObject;
        pickup.AddComponent<senjata>();
        pickup.SendMessage("OnTriggerEnter2D", Tagged("Batu"));
        Assert.True(pickup);
        pickup.SendMessage("OnTriggerEnter2D", Tagged("player"));
        Assert.False(pickup);
        // Only a senjata partner counts: the score text goes to 1, stays 1 for Batu, then goes to
        // 2.
        foreach (var (tag, text) in new[] { ("senjata", "1"), ("Batu", "1"), ("senjata", "2") })
        {
            hero.SendMessage("OnTriggerEnter2D", Tagged(tag));
            Assert.Equal(text, score.text);
        }
    }

    [Fact]
    public void FinishesLoadTheirScenes()
    {
        var ends = new[] { new GameObject(), new GameObject(), new GameObject() };
        ends[0].AddComponent<finish>();
        ends[1].AddComponent<finish1>();
        ends[2].AddComponent<finish2>();
        var scenes = new[] { "scene2", "scene3", "akhir" };
        for (var i = 0; i < 3; i++)
        {
            // Resetting first makes a finish that fails to load show as scene1.
            SceneManager.LoadScene("scene1");
            ends[i].SendMessage("OnTriggerEnter2D", Tagged("Batu"));
            Assert.Equal("scene1", SceneManager.activeSceneName);
            ends[i].SendMessage("OnTriggerEnter2D", Tagged("player"));
            Assert.Equal(scenes[i], SceneManager.activeSceneName);
        }
    }
}
