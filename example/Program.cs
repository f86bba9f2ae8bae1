// Plays the engine's part: builds a level, turns each input line into a frame, a touch or a menu
// button, and prints what the scripts did.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

var menu = new GameObject().AddComponent<Navigation>();
var hero = Make<player>("player");
var body = hero.AddComponent<Rigidbody2D>();
var anim = hero.AddComponent<Animator>();
var script = hero.GetComponent<player>();
script.jumpforce = 7;
script.textscore = new GameObject().AddComponent<Text>();
var pickups = new[] { Make<senjata>("senjata"), Make<senjata>("senjata"), Make<senjata>("senjata") };
var triggers = pickups.Append(Make<finish>("finish")).Append(Make<finish1>("finish1")).Append(Make<finish2>("finish2"));
hero.SendMessage("Start");
var quit = false;
// Lets the loop print the quitting line, with its note, before it stops.
Application.quitting += () => quit = true;
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    if (words[0] == "touch")
    {
        Touch(words[1]);
    }
    else if (words[0] == "GantiScene")
    {
        menu.GantiScene(words[1]);
    }
    else if (words[0] == "Keluar")
    {
        menu.Keluar();
    }
    else
    {
        // Each axis is its positive word minus its negative word, so "left right" gives 0 and
        // "right space" gives Horizontal 1 with Space down; a blank line leaves every input at
        // zero.
        Input.axes["Horizontal"] = (words.Contains("right") ? 1 : 0) - (words.Contains("left") ? 1 : 0);
        Input.axes["Vertical"] = (words.Contains("up") ? 1 : 0) - (words.Contains("down") ? 1 : 0);
        Input.keysDown = words.Contains("space") ? new() { KeyCode.Space } : new();
        hero.SendMessage("Update");
        hero.SendMessage("FixedUpdate");
        hero.SendMessage("LateUpdate");
    }
    Console.WriteLine($"scene {SceneManager.activeSceneName}, velocity ({body.velocity.x}, {body.velocity.y}), facing {hero.transform.eulerAngles.y},"
        + $" isRunning {anim.GetBool("isRunning")}, isJumping {anim.GetBool("isJumping")}, score {script.textscore.text},"
        + $" pickups {pickups.Count(p => p)}" + (quit ? ", application quits" : ""));
}

// Stands in for the physics: a trigger and the player each get OnTriggerEnter2D; any other tag is ground.
void Touch(string tag)
{
    // The first live trigger with the tag is used, so three "touch senjata" lines take the three
    // pickups in turn.
    var thing = triggers.FirstOrDefault(t => t.tag == tag && t);
    if (thing)
    {
        hero.SendMessage("OnTriggerEnter2D", thing.GetComponent<Collider2D>());
        thing.SendMessage("OnTriggerEnter2D", hero.GetComponent<Collider2D>());
    }
    else if (triggers.All(t => t.tag != tag))
    {
        body.velocity = new Vector2(body.velocity.x, 0);
        hero.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = tag } });
    }
}

static GameObject Make<T>(string tag) where T : Component, new()
{
    var thing = new GameObject { tag = tag };
    thing.AddComponent<Collider2D>();
    thing.AddComponent<T>();
    return thing;
}
