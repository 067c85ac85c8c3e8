// Stand-in for the UI-extension scroll view that snaps to pages (HorizontalScrollSnap). It holds
// its container and the container positions that show each page; it draws and scrolls nothing.

namespace UnityEngine.UI.Extensions
{
    public class HorizontalScrollSnap : MonoBehaviour
    {
        /// <summary>
        /// The object whose localPosition scrolls; its children are the pages.
        /// </summary>
        public GameObject ScreensContainer;

        /// <summary>
        /// For each page, the container position that shows it: the negative of the page's position.
        /// </summary>
        public Vector3[] PositionsLevels
        {
            get
            {
                Vector3[] positions = new Vector3[ScreensContainer.transform.childCount];
                for (int i = 0; i < positions.Length; i++)
                    positions[i] = -ScreensContainer.transform.GetChild(i).localPosition;
                return positions;
            }
        }
    }
}
