/*
 * Builds the game's UI textures in code by stacking PixelCanvas layers. Each method fills a base
 * canvas, rounds its corners, then makes smaller canvases and blends them on at offsets, so later
 * layers cover earlier ones. A cleared corner pixel has alpha 0, and blending it leaves the layer
 * beneath unchanged, so rounding each layer before blending lets the lower layers show through as
 * rims. The finished canvas becomes a Texture2D with a filter mode; the result is also kept in
 * texture, and the button methods set margin. A size that goes to zero or below after insets gives
 * an empty canvas, and that layer simply draws nothing.
 */
using UnityEngine;

public class TextureMaker
{
	
	
	public TextureMaker()
	{
	
		
	}
	
	
	
	/// <summary>
	/// Holds the texture from the latest create call on this instance and is overwritten by the
	/// next one; createDisc returns a canvas and leaves it alone.
	/// </summary>
	public Texture2D texture;
	/// <summary>
	/// Written only by the button methods: createButtonTexture, the beige, padded and fixed-corner
	/// ones, and the two scaled ones. The other methods leave the earlier value in place.
	/// </summary>
	public int      margin;

	public Texture2D createFrameTexture(int width, int height)
	{
		int shortSide=width;
		int longSide=height;
 
		if(height<shortSide)
		{
			shortSide = height;
			longSide=width;
		}

		// Ten percent of the long side, capped at a quarter of the short side: for 200x100 this is
		// 20, under the cap of 25; for 400x40 it is 40, capped to 10.
		int thickness=(int)(longSide  *0.1f );
		if(thickness>shortSide/4)thickness=shortSide/4;
 

		 IntRect f=new IntRect(width,height);
		 PixelCanvas g=new PixelCanvas(width,height);

		 // The half-transparent grey base gets corners two pixels rounder than the inner layers, so
		 // it shows as a soft outer edge.
		 g.Fill(128,128,128,128);
		 g.RoundCorners(thickness+2);
		 f.Inset(2);
		 // The inner layer takes its size and offset from f after each Inset step, so the later
		 // Inset call shifts where the next layer lands.
		 PixelCanvas h = new PixelCanvas(f.width,f.height);


		  
		 h.BlendGradient(255,255,255,255,255,255,255,255);
		 h.RoundCorners(thickness);
		 // h is opaque white, so blending it equals copying, except where its rounded corners were
		 // cleared and the grey base stays.
		 g.BlendImage(h,f.x,f.y);


		 
		 f.Inset(2);

		 PixelCanvas i = new PixelCanvas(f.width,f.height);
		 // Light grey at the top, darkening to grey-green at the bottom.
		 i.BlendGradient(200,200,200,255,120,128,128,255);
		 i.RoundCorners(thickness);
		 g.BlendImage(i,f.x,f.y);

		 texture = g.ToTexture();
		 texture.filterMode = FilterMode.Bilinear;
		 return texture;


	}

	 
	public Texture2D createShadowPanelTexture(int width, int height)
	{
		PixelCanvas f = new PixelCanvas(width,height);
		f.BlendGradient(0,0, 0,128, 
			0,0, 0,128 ); 

		// The scale depends on height only: 64 or more gives 1, 48 gives 0.75, and anything under
		// 32 is held at 0.5.
		float mult = 1;
		int minDimension=height;
		if(minDimension>64) minDimension = 64;
		mult = minDimension/64f;
		if(mult<0.5f) mult=0.5f;
		// At mult 1 this gives shadow 2, rim 4, band 8, corner 16 and inner corner 20; at 0.5 they
		// halve to 1, 2, 4, 8 and 10.
		int shadow = (int)(2f *mult);

	
		int rim = (int)(4f * mult);
		int band = (int)(8f * mult);
		int corner = (int)(16f * mult);
		int innerCorner= (int)(20f * mult);
		f.RoundCorners(corner);



		// Layers are sized from the reduced height but still start at the top inset, so the base
		// shows more at the bottom than at the sides: for height 64, g1 is 58 high at y 2 and ends
		// at 60, leaving four rows below against two at each side.
		height -= shadow;

		int inset=0;

		inset +=shadow;


		PixelCanvas g1 = new PixelCanvas(width-inset*2,height-inset*2);
		// Near-black rim; only its outer rim pixels stay visible once g2 is placed over it.
		g1.Fill(0,0,0 ,200);
		g1.RoundCorners(corner);
	f.BlendImage(g1,inset,inset);


 byte grey = 160;
		inset +=rim;
		PixelCanvas g2 = new PixelCanvas(width-inset*2,height-inset*2);
		g2.BlendGradient(255 ,255,255,255, 
		          grey,grey,grey,255
			);

		g2.RoundCorners(corner);
	f.BlendImage(g2,inset,inset);


	

		// This layer is shorter by band and shifted down by band, so the top band of g2 stays
		// visible above it.
		PixelCanvas g3 = new PixelCanvas(width-inset*2,height-inset*2-band);
		g3.BlendGradient(220 ,220,220,255  , grey,grey,grey,255

		         );

		g3.RoundCorners(innerCorner);
	f.BlendImage(g3,inset,inset+band);

	

		// A quarter of the reduced height, fading to alpha 0 at its bottom, so it lightens only
		// the top of g3 and blends into it.
		PixelCanvas g4 = new PixelCanvas(width-inset*2,(height/4));


		g4.BlendGradient(200 ,200,200,255  , 220,220,220,0

		         );
		g4.RoundCorners(innerCorner);
	f.BlendImage(g4,inset,inset+band);

	
		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}

	 
	public Texture2D createRoundedTexture(int width, int height)
	{
		 
		PixelCanvas f = new PixelCanvas(width,height);
		// A black base that thins from alpha 96 at the top to 64 at the bottom.
		f.BlendGradient(0,0, 0,96, 
			0,0, 0,64 ); 
		f.RoundCorners(8);


		// Same idea as in createShadowPanelTexture at fixed sizes: the base shows through along the
		// bottom as a shadow.
		height -= 2;

		int p2=0;

		p2 +=2;


		// For 100x50 the layers are 96x44 at 2, 92x40 at 4, 84x32 at 8, and g4 is 84x19 at 8,
		// since 48 times 0.4 truncates to 19.
		PixelCanvas g1 = new PixelCanvas(width-p2*2,height-p2*2);
		g1.Fill(0,0,0 ,200);
		g1.RoundCorners(8);
	f.BlendImage(g1,p2,p2);



		p2+=2;
		PixelCanvas g2 = new PixelCanvas(width-p2*2,height-p2*2);
		g2.Fill(240,240,240 ,255 );
		g2.RoundCorners(8);
	    f.BlendImage(g2,p2,p2);

		p2+=4;
		PixelCanvas g3 = new PixelCanvas(width-p2*2,height-p2*2);
		g3.Fill(220,220,220 ,255 );
		g3.RoundCorners(8);
		f.BlendImage(g3,p2,p2);

		PixelCanvas g4 = new PixelCanvas(width-p2*2,(int)(height*.4f));
		g4.Fill(240,240,240,255 );
		g4.RoundCorners(8);
		f.BlendImage(g4,p2,p2);

		texture = f.ToTexture();
		// Point filtering, unlike most methods here, which use bilinear.
		texture.filterMode = FilterMode.Point;
		return texture;


	}

	 

	public Texture2D createColorTexture(byte red, byte green, byte blue, byte alpha)
	{
		// A solid 8x8 square of one colour, with no rounding.
		PixelCanvas f = new PixelCanvas(8,8);
		f.Fill(red,green,blue,alpha);
		texture = f.ToTexture();
		texture.filterMode = FilterMode.Point;

		return texture;

	}
  
	public Texture2D createGradientTexture(byte r1, byte g1, byte b1, byte a1,  byte r2,byte g2, byte b2, byte a2)
	{
		PixelCanvas f = new PixelCanvas(256,256);
		// Opaque black underneath means the gradient's alpha only mixes its colour with black and
		// the result stays opaque: white at alpha 128 comes out as 128,128,128,255.
		f.Fill(0,0,0,255);
		f.BlendGradient(r1,g1,b1,a1, r2,g2,b2,a2);

		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;

		return texture;

	}

	 
	public Texture2D createWhiteBoxTexture(int width,int height)
	{
		PixelCanvas f = new PixelCanvas(width,height);
		f.Fill(255,255,255,255);
		// The radius is held to half the shorter side, so a box 10 high gets radius 5.
		f.RoundCorners(8);

		texture = f.ToTexture();
		texture.filterMode = FilterMode.Point;
		return texture;


	}


	public Texture2D createButtonTexture(int width, int height)
	{
		// Step scale: 1 below height 64, 2 below 128, and 3 from 128 up. The margin field keeps
		// 4*m for callers that use it.
		int m = 1;
		if(height>=64)m=2;
		if(height>=128)m=3;

		margin = 4*m;

		PixelCanvas f = new PixelCanvas(width,height);
		// A translucent dark base whose outer m pixels remain as a shadow rim around g3.
		f.Fill(20,20,20,188);
		f.RoundCorners(2*m);



		PixelCanvas g3 = new PixelCanvas(width-2*m,height-2*m);
		g3.BlendGradient(255,255,255,255 ,
		          0 ,100,0  ,255);

		g3.RoundCorners(2*m);
		// Each layer shrinks by twice its offset, so it stays centred: for height 64, m is 2 and
		// g3 is (width-4)x60 at 2, g4 is (width-8)x56 at 4.
		f.BlendImage(g3,1*m    ,1*m    );

		
		PixelCanvas g4 = new PixelCanvas(width-4*m,height-4*m);


		g4.BlendGradient(240,240,50,255,
		         0,150,0  ,255   );
	
		g4.RoundCorners(1*m);
		f.BlendImage(g4,2*m,2*m);

		// A gloss over the top half: for height 64 it is 26 rows high at offset 6.
		PixelCanvas g5 = new PixelCanvas(width-6*m,height/2-3*m);


		// Alpha 100 to 160 over an opaque g4 keeps the pixels opaque and only lightens them.
		g5.BlendGradient(255 ,255,255,100,
		         245 ,255,245 ,160 );
		
		g5.RoundCorners(1*m);
		f.BlendImage(g5,3*m,3*m);


		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}


public Texture2D createBeigeButtonTexture(int width, int height)
	{
		int m = 1;
		if(height>=64)m=2;
		if(height>=128)m=3;

		margin = 4*m;

		// Same layering as createButtonTexture, with a brown-to-beige face and a white gloss in
		// place of the green ones.
		PixelCanvas f = new PixelCanvas(width,height);
		f.Fill(20,20,20,188);
		f.RoundCorners(2*m);


		PixelCanvas g3 = new PixelCanvas(width-2*m,height-2*m);
		g3.BlendGradient(255,255,255,255 ,
		          123 ,109,74  ,255);

		g3.RoundCorners(2*m);
		f.BlendImage(g3,1*m    ,1*m    );

		
		PixelCanvas g4 = new PixelCanvas(width-4*m,height-4*m);


		g4.BlendGradient(222,219,206,255,
		         165,158,123  ,255   );
	
		g4.RoundCorners(1*m);
		f.BlendImage(g4,2*m,2*m);

		PixelCanvas g5 = new PixelCanvas(width-6*m,height/2-3*m);


		g5.BlendGradient(255 ,255,255,100,
		         245 ,245,245 ,160 );
		
		g5.RoundCorners(1*m);
		f.BlendImage(g5,3*m,3*m);


		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}


	public Texture2D createPaddedBeigeButtonTexture(int width, int height)
	{
		int m = 1;
		if(height>=64)m=2;
		if(height>=128)m=3;

		margin = 4*m;

		PixelCanvas f = new PixelCanvas(width,height);
		f.Fill(0,0,0,0);



		// The drawing area shrinks by 16 and every layer is offset by 8, leaving a transparent
		// 8-pixel border on all sides.
		width -=16;
		height -=16;


		// One m smaller, not two: for width 100 and m 1, g3 spans x 9 to 92 while g31 spans 9 to
		// 91, so the dark fill shows only as an m-wide strip on the right and bottom.
		PixelCanvas g3 = new PixelCanvas(width-1*m,height-1*m);
		g3.Fill(20,20,20,188);

		g3.RoundCorners(2*m);
		f.BlendImage(g3,1*m      +8    ,1*m     +8  );

		
		PixelCanvas g31 = new PixelCanvas(width-2*m,height-2*m);
		g31.BlendGradient(255,255,255,255 ,
		          123 ,109,74  ,255);

		g31.RoundCorners(2*m);
		f.BlendImage(g31,1*m      +8    ,1*m     +8  );

		
		PixelCanvas g4 = new PixelCanvas(width-4*m,height-4*m);


		g4.BlendGradient(222,219,206,255,
		         165,158,123  ,255   );
	
		g4.RoundCorners(1*m);
		f.BlendImage(g4,2*m +8,2*m+8);

		PixelCanvas g5 = new PixelCanvas(width-6*m,height/2-3*m);


		g5.BlendGradient(255 ,255,255,100,
		         245 ,245,245 ,160 );
		
		g5.RoundCorners(1*m);
		f.BlendImage(g5,3*m+8,3*m+8);


		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}

	 
	public Texture2D createFixedCornerRedButtonTexture(int width, int height)
	{
		int m = 1;
		int p4=2;
		if(height>=64)m=2;
		if(height>=128)m=3;

		// Unlike the related methods, the corner value and the margin field use the fixed p4, while
		// the insets still scale with m.
		margin = 4*p4;

		PixelCanvas f = new PixelCanvas(width,height);
		f.Fill(20,20,20,188);
		// The base still rounds by 2*m, so at height 128 the base corner is 6 while g3 rounds by 4
		// and g4 and g5 by 2.
		f.RoundCorners(2*m);


		PixelCanvas g3 = new PixelCanvas(width-2*m,height-2*m);
		g3.BlendGradient(255,255,255,255 ,
		          128 ,0,0 ,255);

		g3.RoundCorners(2*p4);
		f.BlendImage(g3,1*m    ,1*m    );

		
		PixelCanvas g4 = new PixelCanvas(width-4*m,height-4*m);


		g4.BlendGradient(255,52,66 ,255,
		         222,4 ,0  ,255   );
	
		g4.RoundCorners(1*p4);
		f.BlendImage(g4,2*m,2*m);

		PixelCanvas g5 = new PixelCanvas(width-6*m,height/2-3*m);


		g5.BlendGradient(255 ,255,255,100,
		         245 ,245,245 ,160 );
		
		g5.RoundCorners(1*p4);
		f.BlendImage(g5,3*m,3*m);


		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}

	 

	public Texture2D createRaisedBevelTexture(int width, int height, int border, byte red, byte green, byte blue)
	{
		PixelCanvas f = new PixelCanvas(width,height);

		f.Fill (128,128,128,255   );



		// Anchored at 0,0 and border pixels short, so the grey base shows only as a strip along
		// the right and bottom.
		PixelCanvas g3 = new PixelCanvas(width-border,height-border);

		g3.Fill  (red,green,blue    , 255 );

		g3.RoundCorners(border);

		f.BlendImage(g3,0,0);


		// White left and top strips act as highlights; rounding a strip border wide is held to
		// half of border.
		PixelCanvas g4 = new PixelCanvas(border,height);
		g4.Fill (255 ,255,255 ,255   );
		g4.RoundCorners (border);
		f.BlendImage(g4,0,0);

		PixelCanvas g5 = new PixelCanvas(width,border);
		g5.Fill  (255,255,255  , 255 );
		g5.RoundCorners(border);
		f.BlendImage(g5,0,0);

		// Rounding the whole canvas last clears the outer corners through every layer at once.
		f.RoundCorners(border);



		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;


		return texture;


	}
 
	public Texture2D createPressedBevelTexture(int width, int height, int border, byte red, byte green, byte blue)
	{
		PixelCanvas f = new PixelCanvas(width,height);

		f.Fill (150,150,150,255   );


		// Same layout as createRaisedBevelTexture, but the darker left and top strips make it look pressed in.
		PixelCanvas g3 = new PixelCanvas(width-border,height-border);
		g3.Fill  (red,green,blue    , 255 );
		g3.RoundCorners(border);
		f.BlendImage(g3,0,0);


		PixelCanvas g4 = new PixelCanvas(border,height);
		g4.Fill (100 ,100,100 ,255   
		          );
		g4.RoundCorners(border);
		f.BlendImage(g4,0,0);

		PixelCanvas g5 = new PixelCanvas(width,border);
		g5.Fill  (100,100,100  , 255 );
		g5.RoundCorners(border);
		f.BlendImage(g5,0,0);

		f.RoundCorners(border);



		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;


		return texture;


	}


 
	public Texture2D createRaisedYellowTexture(int width,int height)
	{

		// The border is 3% of width: 3 for width 100, and 0 for widths under 34, where the face
		// fills the canvas and the strips are empty.
		return createRaisedBevelTexture(width,height,(int)(width *.03f),200,200,0);


	}
 
	public Texture2D createPressedYellowTexture(int width,int height)
	{

		// Same border rule as createRaisedYellowTexture, with a darker face.
		return createPressedBevelTexture(width,height,(int)(width *.03f),128,128,0);


	}


	public PixelCanvas createDisc(int size, int red, int green, int blue)
	{


		PixelCanvas f = new PixelCanvas(size,size);

		// The int channels are cast to byte, so callers keep them within 0 to 255.
		f.Fill  (  (byte)red,(byte)green,(byte)blue    ,255)  ;

		// A radius of half the side turns the square into a circle; for odd sizes the division
		// rounds down, so the radius falls just short of the half side.
		f.RoundCorners(size/2);

		return f;


	}


	public Texture2D createRingedDiscTexture(int size, int red, int green, int blue)
	{


		// The ring width is 6% of size: for 100, it is 6, so the half-bright disc is 94
		// across at offset 3 and the full colour disc is 88 across at offset 6.
		int ringWidth = (int)( size *.06f );

		PixelCanvas f = createDisc(size-ringWidth*2,red,green,blue);



		PixelCanvas f3 = createDisc(size-ringWidth,(int)(red*.5f),(int)(green*.5f),(int)(blue*.5f));
	

		// The full-size black disc stays visible as an outer ring ringWidth/2 wide, and the
		// half-bright disc shows as a second ring between it and the colour disc.
		PixelCanvas f2 = createDisc(size,0,0,0);


		f2.BlendImage(f3,ringWidth/2,ringWidth/2);
		f2.BlendImage(f,ringWidth,ringWidth);


		texture = f2.ToTexture();

		texture.filterMode = FilterMode.Bilinear;

		return texture;
	}

	public Texture2D createBlackPanelTexture(int width, int height)
	{
		PixelCanvas f = new PixelCanvas(width,height);
		// An opaque grey frame, light at the top and dark at the bottom.
		f.FillGradient  ( 
			    200,200,200  ,        
		        96 ,96,96      
			) ;
		f.RoundCorners(16);
		{
		
			// A 16-pixel frame; below 32 in either dimension the inner panel is empty and the
			// frame fills the canvas.
			int delta=16;
			PixelCanvas f2 = new PixelCanvas(width-delta*2,height-delta*2);
			f2.Fill  (0,0,0,
				255);
			f2.RoundCorners(16);	
			// Copied instead of blended, so the black inner panel's cleared corners replace the
			// frame's pixels under them.
			f.CopyImage(f2,delta,delta);
		}

		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;

		return texture;
	}


	public Texture2D createPanelTexture(int  width, int  height)
	{
		//BG
		PixelCanvas f = new PixelCanvas(width,height);


		f.Fill(20,20,20,180);
		f.RoundCorners(8);

		// Each step below insets the layers that follow it: by 2, then 3, 11 and 15.
		int inset = 0;
		inset+=2;
		PixelCanvas fg = new PixelCanvas(width-inset*2,height-inset*2);
		// Blending white at alpha 96 over the base's 20,20,20,180 gives about 128,128,128 at alpha
		// 208: source weight 24480, destination weight 28620, total 53100.
		fg.BlendGradient(255,255,255,96,255,255,255  ,96);
		fg.RoundCorners(8);
		f.BlendImage(fg,inset,inset);

		// A bright strip over the top 5% of the height, fading to alpha 96.
		PixelCanvas f7 = new PixelCanvas(width-inset*2,(int)(height*.05f));
		f7.BlendGradient(255,255,255,255,255,255,255  ,96);
		f7.RoundCorners(8);
		f.BlendImage(f7,inset,inset);

		inset +=1;
		PixelCanvas fh = new PixelCanvas(width-inset*2,height-inset*2);
		fh.BlendGradient(0,0,0,255,0,0,0  ,255);
		fh.RoundCorners(8);
		// Opaque black one pixel inside fg, so fg remains only as a one-pixel light ring.
		f.BlendImage(fh,inset,inset);

		PixelCanvas f10 = new PixelCanvas(width-inset*2,(int)(height*.1f));
		// A grey shine over the top 10%, fading to fully clear.
		f10.BlendGradient(150,150,150,200,0,0,0  ,0);
		f10.RoundCorners(8);
		f.BlendImage(f10,inset,inset);



		inset += 8;
		PixelCanvas fi = new PixelCanvas(width-inset*2,height-inset*2);
		fi.BlendGradient(0,112,53,255,0,96,0  ,255);
		fi.RoundCorners(8);
		// The green gradient face; the black layer shows around it as an 8-pixel band.
		f.BlendImage(fi,inset,inset);

		inset += 4;
		PixelCanvas fj = new PixelCanvas(width-inset*2,height-inset*2);
		fj.Fill(0,165,80,255);
		fj.RoundCorners(8);
		f.BlendImage(fj,inset,inset);

		PixelCanvas f13 = new PixelCanvas(width-inset*2,(int)(height*.45f));
		f13.BlendGradient(200,200,200,255,200,200,200  ,0);
		f13.RoundCorners(8);
		// A gloss over the top 45% of the solid green, fading out downward.
		f.BlendImage(f13,inset,inset);



		  
		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}


	public Texture2D createCrossedBlockTexture(int width, int height)
	{
		PixelCanvas f = new PixelCanvas(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		// The corner value is 5% through IntRect.ScaledMaxSide and overrides the starting 4.
		delta = f1.ScaledMaxSide(0.05f);

		// A translucent grey base left as a one-pixel edge around the green face.
		f.Fill(128,128,128,128);
		f.RoundCorners(delta);

		f1.Inset(1);
		PixelCanvas f12 = new PixelCanvas(f1.width,f1.height);
		f12.BlendGradient(0,100,0,255,0,64  ,0,255);
		f12.RoundCorners(delta);
		f.BlendImage(f12,f1.x,f1.y);

 
		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}


	public Texture2D createBlockTexture(int width, int height)
	{
		PixelCanvas f = new PixelCanvas(width,height);


	int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);

		f.Fill(48,24,32,255);
		f.RoundCorners(delta);


		f1.Inset(4);
		PixelCanvas f2 = new PixelCanvas(f1.width,f1.height);
		// Both ends are the same colour, so this is a solid purple face inset 4 inside the dark
		// base.
		f2.BlendGradient(100,0,80  ,255,    100,0,80  ,255);
		f2.RoundCorners(delta);
		f.BlendImage(f2,f1.x,f1.y);



		f1.Inset(1);
		// A pink-to-purple highlight over the top half, one pixel further in.
		PixelCanvas f7 = new PixelCanvas(f1.width,f1.height/2);
		f7.BlendGradient(255,200,220  ,255,    120,0,80  ,255);
		f7.RoundCorners(delta);
		f.BlendImage(f7,f1.x,f1.y);



		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}

	public Texture2D createRedBlockTexture(int width, int height)
	{
		// Draws the same layers and colours as createBlockTexture.
		PixelCanvas f = new PixelCanvas(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);
		
		f.Fill(48,24,32,255);
		f.RoundCorners(delta);
		
		
		f1.Inset(4);
		PixelCanvas f2 = new PixelCanvas(f1.width,f1.height);
		f2.BlendGradient(100,0,80  ,255,    100,0,80  ,255);
		f2.RoundCorners(delta);
		f.BlendImage(f2,f1.x,f1.y);
		
		
		
		f1.Inset(1);
		PixelCanvas f7 = new PixelCanvas(f1.width,f1.height/2);
		f7.BlendGradient(255,200,220  ,255,    120,0,80  ,255);
		f7.RoundCorners(delta);
		f.BlendImage(f7,f1.x,f1.y);
		
		
		
		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;
		
		
	}
	

	public Texture2D createWhiteBlockTexture(int width, int height)
	{
		PixelCanvas f = new PixelCanvas(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);
		
		// Differs from createBlockTexture only in its white base.
		f.Fill(255,255,255,255);
		f.RoundCorners(delta);
		
		
		f1.Inset(4);
		PixelCanvas f2 = new PixelCanvas(f1.width,f1.height);
		f2.BlendGradient(100,0,80  ,255,    100,0,80  ,255);
		f2.RoundCorners(delta);
		f.BlendImage(f2,f1.x,f1.y);
		
		
		
		f1.Inset(1);
		PixelCanvas f7 = new PixelCanvas(f1.width,f1.height/2);
		f7.BlendGradient(255,200,220  ,255,    120,0,80  ,255);
		f7.RoundCorners(delta);
		f.BlendImage(f7,f1.x,f1.y);
		
		
		
		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;
		
		
	}

	public Texture2D createBlackBoxTexture(int width, int height)
	{
		PixelCanvas f = new PixelCanvas(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);
		
		f.Fill(0,0,0,255);
		f.RoundCorners(delta);
		
		
		f1.Inset(8);
		PixelCanvas f2 = new PixelCanvas(f1.width,f1.height);
		// A solid near-black face left after the frame is inset by 8.
		f2.BlendGradient(16,16,16  ,255,    16,16,16  ,255);
		f2.RoundCorners(delta);
		f.BlendImage(f2,f1.x,f1.y);
		
		
		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;
		
		
	}

	public Texture2D createRedBoxTexture(int width, int height)
	{
		PixelCanvas f = new PixelCanvas(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);
		
		// The same near-black face as createBlackBoxTexture on a red frame.
		f.Fill(255,0,0,255);
		f.RoundCorners(delta);
		
		
		f1.Inset(8);
		PixelCanvas f2 = new PixelCanvas(f1.width,f1.height);
		f2.BlendGradient(16,16,16  ,255,    16,16,16  ,255);
		f2.RoundCorners(delta);
		f.BlendImage(f2,f1.x,f1.y);
		
		
		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;
		
		
	}


	public Texture2D createScaledButtonTexture(int  width, int  height)
	{

		int p3 = 2;

		int minDimension=width;
		if(height<width) minDimension=height;
		// Corner is 1/8 of the shorter side plus 2, capped at 20; for 64x64 it is 10. The margin field
		// exposes the value.
		int corner = (int)(minDimension  *.125f )+p3;
		if(corner>20) corner=20;
	 	
		margin = corner;


		PixelCanvas f = new PixelCanvas(width,height);
		f.Fill(20,20,20,188);
		f.RoundCorners(corner);


		// For 256x256 the corner is capped to 20; f3 is 247x247 at 4, f4 is 240x237 at 7 and f5 is
		// 232x122 at 11, since each fraction is truncated before the 2 is added.
		PixelCanvas f3 = new PixelCanvas((int)(width*.9667f),(int)(height*.9667f));
		f3.BlendGradient(255,255,255,255,
				0,100,0  ,255);
		f3.RoundCorners((int)(corner*.94f));
		f.BlendImage(f3,(int)(width*.0117f)+p3,(int)(height*.0117f)+p3);

		
		PixelCanvas f4 = new PixelCanvas((int)(width*.9375f),(int)(height*.9277f));



		f4.BlendGradient(240,240,50,255,
		         0,150,0  ,255   );
		f4.RoundCorners((int)(corner*.875f));
		f.BlendImage(f4,(int)(width*.0234f)+p3,(int)(height*.0234f)+p3);

		PixelCanvas f5 = new PixelCanvas((int)(width*.9082f),(int)(height*.478f));



		f5.BlendGradient(255 ,255,255,100,
		         245 ,255,245  ,160   );
		// 1.3 times the corner gives 26 at corner 20; RoundCorners still holds it to half the
		// shorter side.
		f5.RoundCorners((int)(corner*1.3f));
		f.BlendImage(f5,(int)(width*.039f)+p3,(int)(height*.039f)+p3);


		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}

	 

	public Texture2D createSideBoardTexture(int width, int height)
	{

		int shortSide = width;
		int longSide = height;
	
		if(height<width)
		{
		
			shortSide = height;
			longSide=width;
		}
		
		// Two percent of the long side, capped at a quarter of the short side: 400x100 gives 8.
		int thickness=(int)(longSide  *.02f );
		if(thickness>shortSide/4)thickness=shortSide/4;
		int delta=2;
		// Each inset step is 2 pixels, or 1 when the short side is under 4.
		if(shortSide<delta*2)delta=1;
	
	
		PixelCanvas f=new PixelCanvas(width,height);

		IntRect f1=new IntRect(width,height);
	
	
	
		f.Fill(20,20,20,220);
		f.RoundCorners(thickness);
	
	
		f1.Inset(delta);
		PixelCanvas f2 = new PixelCanvas(f1.width,f1.height);
		f2.BlendGradient(150,200,0,255,
		          100,100,0  ,255);

		f2.RoundCorners(thickness);
		f.BlendImage(f2,f1.x,f1.y);



		f1.Inset(delta);

		PixelCanvas f3 = new PixelCanvas(f1.width,f1.height);
		
		f3.BlendGradient(0,32,0,255,
		         64,128,64  ,255);
		
		f3.RoundCorners(thickness);
		f.BlendImage(f3,f1.x,f1.y);
	
	
		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;

	}


	 

	public Texture2D createThinScaledButtonTexture(int width, int height)
	{

		int p3 = 2;


		int minDimension=width;
		if(height<width) minDimension=height;
		int corner = (int)(minDimension  *.125f )+p3;
		// Same scheme as createScaledButtonTexture but capped at 16, with thinner fractional insets.
		if(corner>16) corner=16;
	 	
		margin = corner;


		PixelCanvas f = new PixelCanvas(width,height);
		f.Fill(20,20,20,220);
		f.RoundCorners(corner);

		
		// For 64x32 the corner is 6, and f3 is 62x31 at 2,2 because the 1% offsets truncate to 0.
		PixelCanvas f3 = new PixelCanvas((int)(width*.98f),(int)(height*.98f));
		f3.BlendGradient(255,255,255,255 ,
				0,100,0  ,255);
		f3.RoundCorners((int)(corner*.94f));
		f.BlendImage(f3,(int)(width*.01f)+p3,(int)(height*.01f)+p3);

		
		PixelCanvas f4 = new PixelCanvas((int)(width*.96f),(int)(height*.96f));



		f4.BlendGradient(240,240,50,255 ,
		         0,150,0  ,255   );
		f4.RoundCorners((int)(corner*.875f));
		f.BlendImage(f4,(int)(width*.02f)+p3,(int)(height*.02f)+p3);

		PixelCanvas f5 = new PixelCanvas((int)(width*.94f),(int)(height*.478f));



		f5.BlendGradient(255 ,255,255,100,
		         245 ,255,245  ,160   );
		
		f5.RoundCorners((int)(corner*1.3f));
		f.BlendImage(f5,(int)(width*.03f)+p3,(int)(height*.039f)+p3);



		texture = f.ToTexture();
		texture.filterMode = FilterMode.Bilinear;
		return texture;


	}

	 

	public Texture2D createRedButtonTexture(int width, int height)
	{

		// Delegates to createFixedCornerRedButtonTexture, so margin ends up as 8 at every height.
		return createFixedCornerRedButtonTexture(width,height);

	}

}
