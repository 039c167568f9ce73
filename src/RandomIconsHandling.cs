/*
 * Shows a random, non-repeating set of icons on the child buttons of button_parent, reshuffles
 * them every five seconds, and opens the matching icon's link on click. Awake caches each child's
 * Image and Animation and wires its button. UpdateIcons fills link_index through DuplicationCheck,
 * and link_index maps each button position to its icon_info entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomIconsHandling : MonoBehaviour
{
    public GameObject button_parent;
    public IconInfo[] icon_info;

    Image[] icon_positions;
    Animation[] anim;
    int[] link_index;
    int icons_count;

    void Awake()
    {
        icon_positions = new Image[button_parent.transform.childCount];
        anim = new Animation[icon_positions.Length];

        link_index = new int[icon_positions.Length];
        icons_count = icon_info.Length;

        for (int i = 0; i < icon_positions.Length; i++)
        {
            icon_positions[i] = button_parent.transform.GetChild(i).GetComponent<Image>();
            anim[i] = icon_positions[i].GetComponent<Animation>();

            Button btn = button_parent.transform.GetChild(i).GetComponent<Button>();
            // The button is renamed to its position so the click listener can read the index back
            // from the name.
            btn.name = i.ToString();

            btn.onClick.AddListener(() => { GameLinks(System.Convert.ToInt32(btn.name)); });
        }
    }

    public void StartUpdateIcon()
    {
        if (icon_info.Length > 0)
            UpdateIcons();
    }


    public void StopUpdateIcon()
    {
        // UpdateIcons schedules itself again through waitForUpdate, so stopping coroutines ends
        // the cycle.
        StopAllCoroutines();
    }

    System.Collections.IEnumerator waitForUpdate()
    {
        yield return new WaitForSeconds(5.0f);
        UpdateIcons();
    }

    public void UpdateIcons()
    {
        for (int i = 0; i < icon_positions.Length; i++)
        {
            // Cleared to -1 so DuplicationCheck never matches a pick from the previous round.
            link_index[i] = -1;
            icon_positions[i].sprite = null;

            anim[i].Stop();
        }

        link_index[0] = -1;

        for (int i = 0; i < icon_positions.Length; i++)
        {
            // Each position only rejects values already picked for lower positions.
            link_index[i] = DuplicationCheck(i);

            icon_positions[i].sprite = icon_info[link_index[i]].icon;
            anim[i].Play();
        }

        StartCoroutine(waitForUpdate());
    }


    public int DuplicationCheck(int index)
    {
        bool repeat = true;
        int rand = 0;

        if (index == 0)
            rand = Random.Range(0, icons_count);

        while (repeat)
        {
            if (index > 0)
            {
                rand = Random.Range(0, icons_count);

                int inum = index - 1;
                for (; inum >= 0; inum--)
                {
                    // A match sets inum to -1, and the loop's decrement makes it -2. So inum ends
                    // at -1 only when no match was found. For example, with link_index [3,5] and
                    // rand 5, inum ends at -2 and the loop draws again.
                    if (rand == link_index[inum])
                        inum = -1;
                }

                if (inum == -1)
                    repeat = false;
            }
            else
                repeat = false;
        }

        return rand;
    }

    public void GameLinks(int index)
    {
        // The clicked position's pick from the latest UpdateIcons selects the link.
        Application.OpenURL(icon_info[link_index[index]].link);
    }
}
