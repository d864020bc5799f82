// The missions panel of the menu: the three mission slots and the stats screen with its 69 stat
// labels under five categories.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Returns the UILabel of the child that Node makes under parent with this name.
        /// </summary>
        static UILabel Label(GameObject parent, string name) => Node(parent, name, typeof(UILabel)).GetComponent<UILabel>();

        static partial void MissionsPanel(MissionsMenuHandler missions)
        {
            var list = missions.statsList.gameObject;
            // The stats list moves under the stats holder before its labels are made as its
            // children.
            list.transform.parent = missions.statsHolder.transform;
            // Five category labels and 69 stat labels, each named by its index, from category[0]
            // and stat[0] to stat[68].
            missions.statsCategoriesLabels = new UILabel[5];
            for (int i = 0; i < 5; i++) missions.statsCategoriesLabels[i] = Label(list, "category[" + i + "]");
            missions.statsLabels = new UILabel[69];
            for (int i = 0; i < 69; i++) missions.statsLabels[i] = Label(list, "stat[" + i + "]");

            var slots = missions.missionsHolder.gameObject;
            for (int i = 0; i < 3; i++)
            {
                var item = Node(slots, "mission[" + i + "]", typeof(MissionItem)).GetComponent<MissionItem>();
                // Placeholders come first, since the Under calls below use the item's referenced
                // objects.
                Engine.FillPlaceholders(item.gameObject);
                item.slotIndex = i;
                // Icon, title, description and rewards go under missionHolder, the empty label
                // under emptyHolder.
                Under(item.missionHolder, item.missionIcon, item.missionTitle, item.missionDescription, item.missionRewards);
                Under(item.emptyHolder, item.missionEmpty);
            }
        }
    }
}
