/*
 * Describes one glyph of a bitmap font: its rectangle in the atlas, draw offsets, advance, channel
 * and kerning. Kerning is kept as a flat list of pairs, so [previousChar, amount, previousChar,
 * amount, ...]. GetKerning reads that list, SetKerning updates it, and Trim clips the rectangle to
 * given bounds.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class BMGlyph
{
    public int index;
    public int x;
    public int y;
    public int width;
    public int height;
    public int offsetX;
    public int offsetY;
    public int advance;
    public int channel;

    public List<int> kerning;

    /// <summary>
    /// A null list or a previousChar of 0 gives 0. The loop steps by 2 and checks only the even
    /// slots, so the first matching pair wins. A character with no pair also gives 0.
    /// </summary>
    public int GetKerning(int previousChar)
    {
        if (kerning != null && previousChar != 0)
        {
            for (int i = 0, imax = kerning.Count; i < imax; i += 2)
            {
                if (kerning[i] == previousChar)
                {
                    return kerning[i + 1];
                }
            }
        }
        return 0;
    }

    public void SetKerning(int previousChar, int amount)
    {
        if (kerning == null)
        {
            kerning = new List<int>();
        }

        // If previousChar is already present, only its amount is overwritten, so each character
        // appears in at most one pair.
        for (int i = 0; i < kerning.Count; i += 2)
        {
            if (kerning[i] == previousChar)
            {
                kerning[i + 1] = amount;
                return;
            }
        }

        kerning.Add(previousChar);
        kerning.Add(amount);
    }

    public void Trim(int xMin, int yMin, int xMax, int yMax)
    {
        // The right and bottom edges are taken before the left and top shifts change x, y, width
        // and height. Example: x=5, width=10, xMin=8, xMax=12 gives x1=15. The left clip makes
        // x=8, width=7 and offsetX+3. The right clip then takes 15-12=3 more, so width=4.
        int x1 = x + width;
        int y1 = y + height;

        if (x < xMin)
        {
            int dx = xMin - x;
            x += dx;
            width -= dx;
            offsetX += dx;
        }

        if (y < yMin)
        {
            int dy = yMin - y;
            y += dy;
            height -= dy;
            offsetY += dy;
        }

        if (x1 > xMax) width -= x1 - xMax;
        if (y1 > yMax) height -= y1 - yMax;
    }
}
