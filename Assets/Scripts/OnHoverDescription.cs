/*
 * Draws hover tooltips for icon grids on a virtual 1920x1080 canvas that is scaled to the real
 * screen. OnGUI first sets the scaling matrix. It then reads five visibility flags from the
 * HealthBar component on the same GameObject. For each visible panel it tests the mouse against
 * fixed 64x64 slots in two columns (x 36 and 120) and five rows (y 224, 298, 372, 446, 520). When
 * a slot contains the mouse, the code writes that entry's title, price and row captions into the
 * public string fields. It then draws a shared overlay box with labels and, for some entries,
 * three stat bars whose widths carry the values. Nothing clears the string fields, so they keep
 * whatever the last matched slot wrote.
 */
using UnityEngine;

[System.Serializable]
public class OnHoverDescription : MonoBehaviour {
	/// <summary>
	/// Stat bar textures, drawn 15 units tall at a width chosen per entry. The width is the only
	/// part that changes between entries, so it is what shows how large a stat is.
	/// </summary>
	public Texture2D healthLine;
	public Texture2D manaLine;
	public Texture2D abilityLine;
	
	/// <summary>
	/// The hovered entry's price line and title, assigned just before they are drawn. They are
	/// public and never reset, so after the mouse leaves all slots they still hold the last entry
	/// shown.
	/// </summary>
	public string text;
	public string textName;
	
	/// <summary>
	/// Captions for the rows at y 280, 300 and 320. Bar entries draw these at x 330, to the right
	/// of the bars. Text-only entries draw them at x 240 as the row content itself. Only three-row
	/// entries assign abilityText, so other entries leave the previous value in place.
	/// </summary>
	public string healthText;
	public string manaText;
	public string abilityText;
	
	/// <summary>
	/// Tooltip background, always drawn as a 220x180 box at (220, 210) before any text. Later
	/// labels and bars therefore paint over it rather than under it.
	/// </summary>
	public Texture2D overlayTexture;

	/// <summary>
	/// nameStyle formats only the title line; textStyle formats the price line, captions and
	/// text-only rows.
	/// </summary>
	public GUIStyle textStyle;
	public GUIStyle nameStyle;
	
	void Start() {
		
	}
	
	void Update() {
	
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per IMGUI event such as layout and
	/// repaint. Every hover test below therefore runs again on each call, and a tooltip appears
	/// only while its slot contains the current mouse position. With the slot grid used here, each
	/// panel can match at most one slot per call.
	/// </summary>
	void OnGUI() {
		
		// All rectangles below are written for a 1920x1080 design. The scale factors map that
		// design onto the real screen. At 1280x720, for example, ScaleX = 1280 / 1920 ≈ 0.667 and
		// ScaleY = 720 / 1080 ≈ 0.667, so the 220-unit-wide overlay comes out about 147 pixels
		// wide. Screen.width is an int, but dividing it by the float ResWidth gives a float, so
		// the factor is not truncated to 0.
		float ResWidth = 1920;
		float Reshight = 1080;
		float ScaleX = Screen.width / ResWidth;
		float ScaleY = Screen.height / Reshight;
		// The matrix is set before any hit test or draw, so every rectangle below, the hover tests
		// included, is given in design units. Moving this line after any drawing call would leave
		// that earlier call unscaled.
		GUI.matrix = Matrix4x4.TRS( new Vector3(0,0,0), Quaternion.identity, new Vector3(ScaleX, ScaleY, 1 ));
			
		// Reads a visibility flag from a HealthBar found on this same GameObject. If no HealthBar
		// is attached, the cast result is null and reading the flag throws. The component is
		// fetched again for each of the five panels. If more than one flag is true, each visible
		// panel runs its own tests, and a tooltip from a later panel paints over an earlier one.
		if(((HealthBar)GetComponent(typeof(HealthBar))).canSeeNormalLeftPanel)
		{
			
			// Slots are 64x64 squares spaced 74 units apart, so adjacent slots never overlap. The
			// left column starts at 15+21 = 36. Rect.Contains includes the minimum edge and
			// excludes the maximum, so this slot spans x 36 to 100 and y 372 to 436. A mouse at
			// (50, 400) matches it, while one at (100, 400) does not. Since the columns are 20
			// units apart, a mouse between x 100 and 120 matches no slot.
			if( new Rect( (15+21), 372, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Ogr";
				text = "Prise: 1 Gold";
				
				healthText = "Strength";
				manaText = "Power";
				abilityText = "Potential";
				
				// Tooltip layout: the box spans (220, 210) to (440, 390), and content is inset 20
				// units at x 240. The title sits at y 220 and the price at y 250. The stat rows
				// follow at y 280, 300 and 320, each 20 units apart, so the 15-unit bars leave a
				// 5-unit gap between rows.
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
				// For this entry the bars are 65, 40 and 20 units wide. The captions start at x
				// 330, which is 90 units right of the bars' left edge. The widest bar anywhere in
				// this script is 80 units, so bars up to that width end before the caption text.
				GUI.DrawTexture(new Rect(240, 280, 65, 15), healthLine);
				GUI.DrawTexture(new Rect(240, 300, 40, 15), manaLine);
				GUI.DrawTexture(new Rect(240, 320, 20, 15), abilityLine);
				
				GUI.Label(new Rect(330, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(330, 300, 180, 180), manaText, textStyle);
				GUI.Label(new Rect(330, 320, 180, 180), abilityText, textStyle);
				
			}
			// Uses the same three-row bar layout as the entry above, with different widths. The
			// mana bar here is 0 units wide, so that row shows its caption with no visible bar.
			if( new Rect( (15+21), 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Shaman";
				text = "Prise: 1 Gold";
				
				healthText = "Strength";
				manaText = "Power";
				abilityText = "Potential";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
				GUI.DrawTexture(new Rect(240, 280, 40, 15), healthLine);
				GUI.DrawTexture(new Rect(240, 300, 0, 15), manaLine);
				GUI.DrawTexture(new Rect(240, 320, 10, 15), abilityLine);
				
				GUI.Label(new Rect(330, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(330, 300, 180, 180), manaText, textStyle);
				GUI.Label(new Rect(330, 320, 180, 180), abilityText, textStyle);
				
			}
			// Right column, bottom row. Only the title and price are drawn for this entry; the
			// captions it assigns are not drawn here.
			if( new Rect( 120, 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Sheep";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Pig";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
            }
            // Uses the same two-line form as the other animal entries in this panel. The slot
            // spans x 120 to 184 and y 372 to 436.
            if (new Rect(120, 372, 64, 64).Contains(Event.current.mousePosition))
			{
				textName = "Goat";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// The only entry in this panel priced at 3 Gold. Its bars (20, 80, 10) are narrow for
			// the first stat and wide for the second. The order of these if-blocks does not change
			// the result, because within a panel no two slots overlap.
			if( new Rect( (15+21), 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Troll";
				text = "Prise: 3 Gold";
				
				healthText = "Strength";
				manaText = "Power";
				abilityText = "Potential";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
				GUI.DrawTexture(new Rect(240, 280, 20, 15), healthLine);
				GUI.DrawTexture(new Rect(240, 300, 80, 15), manaLine);
				GUI.DrawTexture(new Rect(240, 320, 10, 15), abilityLine);
				
				GUI.Label(new Rect(330, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(330, 300, 180, 180), manaText, textStyle);
				GUI.Label(new Rect(330, 320, 180, 180), abilityText, textStyle);
				
			}
			if( new Rect( 120, 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Chicken";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 224, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Cow";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// Bottom-left slot. It uses the bar layout with widths 50, 30 and 20. Unlike the other
			// three-row entries in this panel, its first two captions are "Health" and "Mana".
			if( new Rect( (15+21), 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Orc";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				abilityText = "Potential";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
				GUI.DrawTexture(new Rect(240, 280, 50, 15), healthLine);
				GUI.DrawTexture(new Rect(240, 300, 30, 15), manaLine);
				GUI.DrawTexture(new Rect(240, 320, 20, 15), abilityLine);
				
				GUI.Label(new Rect(330, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(330, 300, 180, 180), manaText, textStyle);
				GUI.Label(new Rect(330, 320, 180, 180), abilityText, textStyle);
				
			}
			
		}
		
		// Units panel. It reuses the same slot rectangles as the panel above, so the same mouse
		// position can mean a different entry here. Which entry is shown depends only on which
		// flag is set.
		if(((HealthBar)GetComponent(typeof(HealthBar))).canSeeUnitsLeftPanel)
		{
			
			// Bar entry with a long third bar (80 units) against short first and second bars (40
			// and 20).
			if( new Rect( (15+21), 224, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Old Archer";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				abilityText = "Potential";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
				GUI.DrawTexture(new Rect(240, 280, 40, 15), healthLine);
				GUI.DrawTexture(new Rect(240, 300, 20, 15), manaLine);
				GUI.DrawTexture(new Rect(240, 320, 80, 15), abilityLine);
				
				GUI.Label(new Rect(330, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(330, 300, 180, 180), manaText, textStyle);
				GUI.Label(new Rect(330, 320, 180, 180), abilityText, textStyle);
			}
			// All three bars are 55 units wide, so the three stats read as equal.
			if( new Rect( 120, 224, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Dark Torturer";
				text = "Prise: 2 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				abilityText = "Potential";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
				GUI.DrawTexture(new Rect(240, 280, 55, 15), healthLine);
				GUI.DrawTexture(new Rect(240, 300, 55, 15), manaLine);
				GUI.DrawTexture(new Rect(240, 320, 55, 15), abilityLine);
				
				GUI.Label(new Rect(330, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(330, 300, 180, 180), manaText, textStyle);
				GUI.Label(new Rect(330, 320, 180, 180), abilityText, textStyle);
				
			}
			// The first bar here is 80 units wide, the widest value used. It still ends at x 320,
			// ten units before the captions at x 330.
			if( new Rect( (15+21), 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Warlord";
				text = "Prise: 2 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				abilityText = "Potential";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
				GUI.DrawTexture(new Rect(240, 280, 80, 15), healthLine);
				GUI.DrawTexture(new Rect(240, 300, 35, 15), manaLine);
				GUI.DrawTexture(new Rect(240, 320, 40, 15), abilityLine);
				
				GUI.Label(new Rect(330, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(330, 300, 180, 180), manaText, textStyle);
				GUI.Label(new Rect(330, 320, 180, 180), abilityText, textStyle);
				
			}
			// Priced at 3 Gold, with bars of 40, 10 and 30 units.
			if( new Rect( 120, 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Spirit Shaman";
				text = "Prise: 3 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				abilityText = "Potential";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
				GUI.DrawTexture(new Rect(240, 280, 40, 15), healthLine);
				GUI.DrawTexture(new Rect(240, 300, 10, 15), manaLine);
				GUI.DrawTexture(new Rect(240, 320, 30, 15), abilityLine);
				
				GUI.Label(new Rect(330, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(330, 300, 180, 180), manaText, textStyle);
				GUI.Label(new Rect(330, 320, 180, 180), abilityText, textStyle);
				
			}
			// Text-only entry. There are no bars, and the two caption strings are drawn as row
			// content at x 240, y 280 and 300. With no texture at those spots, the rows show only
			// text on the overlay.
			if( new Rect( 120, 372, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Fire Trap";
				text = "Prise: 1 Gold";
				
				healthText = "Damage: massive";
				manaText = "Usage: 1 time";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(240, 300, 180, 180), manaText, textStyle);
				
			}
			
			// Uses the same two-row text form as the entry above, with different damage and usage
			// strings.
			if( new Rect( 120, 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Cold Trap";
				text = "Prise: 1 Gold";
				
				healthText = "Freeze";
				manaText = "Usage: Infinity";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(240, 300, 180, 180), manaText, textStyle);
				
			}
			
			// Text-only entry in the right column, bottom row.
			if( new Rect( 120, 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Lightning Trap";
				text = "Prise: 1 Gold";
				
				healthText = "Damage: average";
				manaText = "Usage: Infinity";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(240, 300, 180, 180), manaText, textStyle);
				
			}
			// Left column, bottom row of the units panel. It uses the same two-row text form.
			if( new Rect( (15+21), 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Forest Trap";
				text = "Prise: 1 Gold";
				
				healthText = "Cover";
				manaText = "Usage: 1 time";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(240, 300, 180, 180), manaText, textStyle);
				
			}
			// Text-only entry. Its damage line is a range written as text, not a bar.
			if( new Rect( (15+21), 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Animal Trap";
				text = "Prise: 1 Gold";
				
				healthText = "Damage: low-massive";
				manaText = "Usage: Infinity";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(240, 300, 180, 180), manaText, textStyle);
				
			}
			// Text-only entry priced at 5 Gold. It shares the slot at (36, 372) that shows a bar
			// entry in the normal panel.
			if( new Rect( (15+21), 372, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Cow Demolator";
				text = "Prise: 5 Gold";
				
				healthText = "Damage: massive";
				manaText = "Usage: 1 time";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(240, 300, 180, 180), manaText, textStyle);
				
			}
			
		}
		
		// Forest panel. Every entry draws the title and price line. Only entries 4 and 7 also draw
		// one caption row at y 280; the others draw nothing below the price.
		if(((HealthBar)GetComponent(typeof(HealthBar))).canSeeForestPanel)
		{
			
			// Top-left forest slot. Only the title and price line are drawn.
			if( new Rect( (15+21), 224, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 1";
				text = "Prise: ";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 224, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 2";
				text = "Prise: ";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( (15+21), 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 3";
				text = "Prise: ";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// One of the two forest entries with an extra row. Its healthText is drawn as a text
			// label at x 240, y 280, with no bar.
			if( new Rect( 120, 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 4";
				text = "Prise: ";
				
				healthText = "Falling leaf";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				
			}
			// Two-line forest entry in the right column, middle row.
			if( new Rect( 120, 372, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 5";
				text = "Prise: ";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 6";
				text = "Prise: ";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// Second forest entry with a single extra caption row at y 280.
			if( new Rect( (15+21), 372, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 7";
				text = "Prise: ";
				
				healthText = "Sun light";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				
			}
			if( new Rect( (15+21), 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 8";
				text = "Prise: ";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// The last two forest entries cover the bottom row (y 520 to 584) in both columns and
			// use the plain two-line form.
			if( new Rect( 120, 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 9";
				text = "Prise: ";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( (15+21), 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tree Art 10";
				text = "Prise: ";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
		}
		
		// Building panel. Every entry uses the plain two-line form of title and price, with no
		// bars or caption rows.
		if(((HealthBar)GetComponent(typeof(HealthBar))).canSeeBuildingPanel)
		{
			
			if( new Rect( (15+21), 224, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Tower";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 224, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Ogr House";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// The price line is the only part that varies among the building entries; this one is
			// 10 Gold.
			if( new Rect( (15+21), 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Fire Hay";
				text = "Prise: 10 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Which House";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 372, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Well";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Fountain";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// The price text here is a word rather than a gold amount. It is drawn with the same
			// style and position as every other price line.
			if( new Rect( (15+21), 372, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Fence";
				text = "Prise: free";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// Left column, fourth row of the building panel. It uses the two-line form.
			if( new Rect( (15+21), 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Great Ground Cata";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Forester House";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// Bottom-left building slot, the last test in this panel.
			if( new Rect( (15+21), 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Work Out";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
		}
		
		// Special panel. It mixes all three tooltip forms: plain two-line entries, text-only
		// entries, and one bar entry.
		if(((HealthBar)GetComponent(typeof(HealthBar))).canSeeSpecialPanel)
		{
			
			if( new Rect( (15+21), 224, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Prison";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 224, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Gallow";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( (15+21), 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Epic Gallow";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			if( new Rect( 120, 298, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Scarecrow";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// Text-only entry. Its usage line gives a range as text.
			if( new Rect( 120, 372, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Deadly Trap";
				text = "Prise: 1 Gold";
				
				healthText = "Damage: deadly";
				manaText = "Usage: 1-Infinity";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(240, 300, 180, 180), manaText, textStyle);
				
			}
			// The only bar entry in the special panel, with widths 55, 30 and 20. It uses the same
			// captions and x 330 label column as the bar entries in the normal panel.
			if( new Rect( 120, 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Invisiblus";
				text = "Prise: 1 Gold";
				
				healthText = "Strength";
				manaText = "Power";
				abilityText = "Potential";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
				GUI.DrawTexture(new Rect(240, 280, 55, 15), healthLine);
				GUI.DrawTexture(new Rect(240, 300, 30, 15), manaLine);
				GUI.DrawTexture(new Rect(240, 320, 20, 15), abilityLine);
				
				GUI.Label(new Rect(330, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(330, 300, 180, 180), manaText, textStyle);
				GUI.Label(new Rect(330, 320, 180, 180), abilityText, textStyle);
				
			}
			if( new Rect( (15+21), 372, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Double Tower";
				text = "Prise: 1 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// Text-only entry that shares its usage line with the other text-only entry in this
			// panel.
			if( new Rect( (15+21), 446, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Smelly Cow";
				text = "Prise: 1 Gold";
				
				healthText = "Damage: low";
				manaText = "Usage: 1-Infinity";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				GUI.Label(new Rect(240, 280, 180, 180), healthText, textStyle);
				GUI.Label(new Rect(240, 300, 180, 180), manaText, textStyle);
				
			}
			// Plain two-line entry priced at 5 Gold.
			if( new Rect( 120, 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Teleport Door";
				text = "Prise: 5 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				
			}
			// Highest price in the script. It also draws a second cost line below the price.
			if( new Rect( (15+21), 520, 64, 64 ).Contains( Event.current.mousePosition ) )
			{
				textName = "Ancient Tree";
				text = "Prise: 30 Gold";
				
				healthText = "Health";
				manaText = "Mana";
				
				GUI.DrawTexture(new Rect(220, 210, 220, 180), overlayTexture);
				
				GUI.Label(new Rect(240, 220, 180, 180), textName, nameStyle); 
				GUI.Label(new Rect(240, 250, 180, 180), text, textStyle);
				// The second cost line is a literal string, not one of the fields. Its leading
				// spaces shift it to the right within the label, instead of using a different x
				// offset.
				GUI.Label(new Rect(240, 280, 180, 180), "       50 Wood", textStyle);
				
			}
		}
	}
	
}
