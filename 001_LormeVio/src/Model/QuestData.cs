/*
 * Quest fields LoadCurrentQuest reports on success: id, name, progress, goal.
 */
using System;

namespace LormeVio.Model
{
    [Serializable]
    public class QuestData
    {
        public string id;
        public string name;
        public int progress;
        public int goal;
    }
}
