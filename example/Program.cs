using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using uk.co.brirodex.pocketuniverse;
using uk.co.lorririo.components.settingsmanager;
namespace example
{
    /// <summary>
    /// The host's part: loads the scene and runs the README's commands.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Scene.Load();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    Run(line);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + (e.InnerException ?? e).Message);
                }
            }
        }

        public static GameObject Find(string path) => (Bootstrap.GetInstance().transform.Find(path) ?? throw new ArgumentException("no object " + path)).gameObject;

        public static void Run(string line)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var target = words.Length > 1 && words[0] != "wait" ? Find(words[1]) : null;
            var owner = words.Length > 2 ? target.GetComponents<Component>().First(c => c.GetType().GetMember(words[2]).Length > 0) : null;
            switch (words.FirstOrDefault())
            {
                case "show":
                    Show(Bootstrap.GetInstance().transform, "");
                    return;
                case "click":
                    target.GetComponent<Button>().onClick.Invoke();
                    break;
                case "press":
                    target.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
                    break;
                case "release":
                    target.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData());
                    break;
                case "set":
                    var field = owner.GetType().GetField(words[2]);
                    field.SetValue(owner, Parse(string.Join(" ", words.Skip(3)), field.FieldType));
                    break;
                case "call":
                    var method = owner.GetType().GetMethods().First(m => m.Name == words[2] && m.GetParameters().Length == words.Length - 3);
                    Console.WriteLine(line + ": " + (method.Invoke(owner, method.GetParameters().Select(p => Parse(words[p.Position + 3], p.ParameterType)).ToArray()) ?? "done"));
                    return;
                case "wait":
                    Wait(float.Parse(words[1]));
                    break;
                default:
                    throw new ArgumentException(line);
            }
            Console.WriteLine(line + ": done");
        }

        public static void Wait(float seconds)
        {
            for (int frame = (int)Math.Round(seconds * 60); frame > 0; frame--)
            {
                Time.RunFrame(1f / 60);
            }
        }

        private static object Parse(string text, Type type)
        {
            var size = text.Split('x');
            return type.IsEnum ? Enum.Parse(type, text)
                : type == typeof(GameObject) ? Find(text)
                : type.IsSubclassOf(typeof(Component)) ? Find(text).GetComponents<Component>().First(type.IsInstanceOfType)
                : type == typeof(Texture2D) ? new Texture2D(int.Parse(size[0]), int.Parse(size[1]))
                : Convert.ChangeType(text, type);
        }

        private static void Show(Transform transform, string indent)
        {
            if (!transform.gameObject.activeSelf)
            {
                return;
            }
            Console.WriteLine(indent + transform.name + string.Concat(transform.gameObject.GetComponents<Component>().Select(component => component switch
            {
                CanvasGroup group => $" alpha={group.alpha:0.##}",
                Text text => $" \"{text.text}\"",
                InputField field => $" \"{field.text}\"",
                Slider slider => " value=" + slider.value,
                Switch toggle => " on=" + toggle.IsOn,
                IntegerButtonGroup group => " value=" + group.Value,
                RawImage image when image.texture => $" texture={image.texture.width}x{image.texture.height}",
                _ => ""
            })));
            foreach (Transform child in transform)
            {
                Show(child, indent + "  ");
            }
        }
    }
}
