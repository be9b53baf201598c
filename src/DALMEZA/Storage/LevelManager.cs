using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DALMEZA.Storage
{
    /// <summary>
    /// Saves the IPersistable objects of the current scene into a folder named after the save under
    /// persistentDataPath, and loads them back, switching to the saved scene first when needed.
    /// </summary>
    public class LevelManager : MonoBehaviour
    {
        const string FileName = "save.xml";
        static LevelManager _instance;
        /// <summary>
        /// A save read by LoadGame for another scene, handed over when that scene arrives.
        /// </summary>
        XmlDocument _pending;

        /// <summary>
        /// Created on first use, from any scene, and kept across scene loads.
        /// </summary>
        public static LevelManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    GameObject go = new GameObject("LevelManager");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<LevelManager>();
                }
                return _instance;
            }
        }

        void Awake()
        {
            SceneManager.sceneLoaded += OnSceneLoaded;
        }

        void OnDestroy()
        {
            SceneManager.sceneLoaded -= OnSceneLoaded;
        }

        /// <summary>
        /// Writes one element per active IPersistable, carrying its object's name, under a root that
        /// records the scene's build index. Saving again under the same name overwrites the file.
        /// </summary>
        public void SaveGame(string name)
        {
            string folder = Application.persistentDataPath + Path.DirectorySeparatorChar + name;
            Directory.CreateDirectory(folder);
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(folder, FileName)))
            {
                writer.WriteStartElement("savegame");
                writer.WriteAttributeString("scene", SceneManager.GetActiveScene().buildIndex.ToString());
                foreach (MonoBehaviour mb in FindObjectsOfType<MonoBehaviour>())
                {
                    IPersistable persistable = mb as IPersistable;
                    if (persistable == null) continue;
                    StorageContainer container = new StorageContainer();
                    container.NameGameObject = mb.gameObject.name;
                    persistable.WriteToStorage(container);
                    writer.WriteStartElement("gameobject");
                    writer.WriteAttributeString("name", container.NameGameObject);
                    writer.WriteRaw(container.ToXml());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            if (!ButtonList._texts.Contains(name))
            {
                ButtonList._texts.Add(name);
            }
        }

        /// <summary>
        /// Applies the save at once when it was made in the current scene; otherwise loads the saved
        /// scene and applies it as the scene arrives, before its Start runs.
        /// </summary>
        public void LoadGame(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.persistentDataPath + Path.DirectorySeparatorChar + name, FileName));
            int scene = int.Parse(doc.DocumentElement.GetAttribute("scene"));
            if (scene == SceneManager.GetActiveScene().buildIndex)
            {
                Apply(doc);
            }
            else
            {
                _pending = doc;
                SceneManager.LoadScene(scene);
            }
        }

        void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            if (_pending != null)
            {
                XmlDocument doc = _pending;
                _pending = null;
                Apply(doc);
            }
        }

        void Apply(XmlDocument doc)
        {
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                StorageContainer container = new StorageContainer();
                container.NameGameObject = node.Attributes["name"].Value;
                container.FromXml(node);
                // An object the scene no longer has is skipped.
                GameObject go = GameObject.Find(container.NameGameObject);
                if (go != null)
                {
                    go.GetComponent<IPersistable>().ReadFromStorage(container);
                }
            }
        }
    }
}
