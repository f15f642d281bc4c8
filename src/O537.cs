using UnityEngine;

public class O537
{
	
	
	public O537()
	{
	
		
	}
	
	
	
	public Texture2D O538;
	public int      O539;

	/// <summary>
	/// Thickness is 10% of the longer side, capped at a quarter of the shorter side; for 200x40
	/// that is 20, capped to 10.
	/// </summary>
	public Texture2D O540(int width, int height)
	{
		int shortSide=width;
		int longSide=height;
 
		if(height<shortSide)
		{
			shortSide = height;
			longSide=width;
		}

		// Truncating cast, so a long side under 10 gives a thickness of zero.
		int thickness=(int)((float)longSide  *0.1f );
		if(thickness>shortSide/4)thickness=shortSide/4;
 

		 IntRect f=new IntRect(width,height);
		 O1106 g=new O1106(width,height);

		 // The half-transparent grey base is drawn two pixels larger in O1145 than the inner
		 // layers, so it shows as a soft outer edge.
		 g.O1112(128,128,128,128);
		 g.O1145(thickness+2);
		 f.Inset(2);
		 // The inner layer takes its size and offset from f after each Inset step, so the later
		 // Inset call shifts where the next layer lands.
		 O1106 h = new O1106(f.width,f.height);


		  
		 h.O1132(255,255,255,255,255,255,255,255);
		 h.O1145(thickness);
		 g.O1128(h,f.x,f.y);


		 
		 // Called a second time so the grey-shaded layer sits inside the white one and leaves a
		 // white rim.
		 f.Inset(2);

		 O1106 i = new O1106(f.width,f.height);
		 i.O1132(200,200,200,255,120,128,128,255);
		 i.O1145(thickness);
		 g.O1128(i,f.x,f.y);

		 O538 = g.O1147();
		 O538.filterMode = FilterMode.Bilinear;
		 return O538;


	}

	 
	public Texture2D O543(int width, int height)
	{
		O1106 f = new O1106(width,height);
		f.O1132(0,0, 0,128, 
			0,0, 0,128 ); 

		// The scale follows height, clamped to the range 0.5 to 1: a height of 32 gives 0.5 and a
		// height of 128 gives 1.
		float mult = 1;
		int minDimension=height;
		if(minDimension>64) minDimension = 64;
		mult = (float)minDimension/64f;
		if(mult<0.5f) mult=0.5f;
		int p1 = (int)(2f *mult);

	
		int t1 = (int)(4f * mult);
		int g20 = (int)(8f * mult);
		int g30 = (int)(16f * mult);
		int g40= (int)(20f * mult);
		f.O1145(g30);



		// Trimming the height before the inner layers leaves the bottom strip of the translucent
		// base uncovered, which reads as a drop shadow.
		height -= p1;

		int p2=0;

		p2 +=p1;


		O1106 g1 = new O1106(width-p2*2,height-p2*2);
		g1.O1112(0,0,0 ,200);
		g1.O1145(g30);
	f.O1128(g1,p2,p2);


 byte p = 160;
		p2 +=t1;
		O1106 g2 = new O1106(width-p2*2,height-p2*2);
		g2.O1132(255 ,255,255,255, 
		          p,p,p,255
			);

		g2.O1145(g30);
	f.O1128(g2,p2,p2);


	

		// This layer is shorter by g20 and shifted down by g20, so the top band of g2 stays
		// visible above it.
		O1106 g3 = new O1106(width-p2*2,height-p2*2-g20);
		g3.O1132(220 ,220,220,255  , p,p,p,255

		         );

		g3.O1145(g40);
	f.O1128(g3,p2,p2+g20);

	

		// The top-quarter gloss fades to alpha 0 at its lower edge.
		O1106 g4 = new O1106(width-p2*2,(height/4));


		g4.O1132(200 ,200,200,255  , 220,220,220,0

		         );
		g4.O1145(g40);
	f.O1128(g4,p2,p2+g20);

	
		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}

	 
	public Texture2D O546(int width, int height)
	{
		 
		O1106 f = new O1106(width,height);
		f.O1132(0,0, 0,96, 
			0,0, 0,64 ); 
		f.O1145(8);


		// Same idea as in O543 at fixed sizes: the base shows through along the bottom as a
		// shadow.
		height -= 2;

		int p2=0;

		p2 +=2;


		O1106 g1 = new O1106(width-p2*2,height-p2*2);
		g1.O1112(0,0,0 ,200);
		g1.O1145(8);
	f.O1128(g1,p2,p2);



		p2+=2;
		O1106 g2 = new O1106(width-p2*2,height-p2*2);
		g2.O1112(240,240,240 ,255 );
		g2.O1145(8);
	    f.O1128(g2,p2,p2);

		p2+=4;
		O1106 g3 = new O1106(width-p2*2,height-p2*2);
		g3.O1112(220,220,220 ,255 );
		g3.O1145(8);
		f.O1128(g3,p2,p2);

		// The highlight covers the top 40% of the trimmed height, inside the last inset.
		O1106 g4 = new O1106(width-p2*2,(int)((float)height*.4f));
		g4.O1112(240,240,240,255 );
		g4.O1145(8);
		f.O1128(g4,p2,p2);

		O538 = f.O1147();
		O538.filterMode = FilterMode.Point;
		return O538;


	}

	 

	public Texture2D O549(byte red, byte green, byte blue, byte alpha)
	{
		O1106 f = new O1106(8,8);
		f.O1112(red,green,blue,alpha);
		O538 = f.O1147();
		O538.filterMode = FilterMode.Point;

		return O538;

	}
  
	public Texture2D O554(byte r1, byte g1, byte b1, byte a1,  byte r2,byte g2, byte b2, byte a2)
	{
		// Filled opaque black first, so a translucent gradient ends up on black rather than on
		// empty pixels.
		O1106 f = new O1106(256,256);
		f.O1112(0,0,0,255);
		f.O1132(r1,g1,b1,a1, r2,g2,b2,a2);

		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;

		return O538;

	}

	 
	public Texture2D O563(int width,int height)
	{
		O1106 f = new O1106(width,height);
		f.O1112(255,255,255,255);
		f.O1145(8);

		O538 = f.O1147();
		O538.filterMode = FilterMode.Point;
		return O538;


	}


	public Texture2D O566(int width, int height)
	{
		// Step scale: 1 below height 64, 2 below 128, and 3 from 128 up. O539 keeps 4*m for
		// callers that use it as a margin.
		int m = 1;
		if(height>=64)m=2;
		if(height>=128)m=3;

		O539 = 4*m;

		O1106 f = new O1106(width,height);
		f.O1112(20,20,20,188);
		f.O1145(2*m);



		// Each layer is 2*m smaller and offset by m, so every ring is m pixels wide on all sides.
		O1106 g3 = new O1106(width-2*m,height-2*m);
		g3.O1132(255,255,255,255 ,
		          0 ,100,0  ,255);

		g3.O1145(2*m);
		f.O1128(g3,1*m    ,1*m    );

		
		O1106 g4 = new O1106(width-4*m,height-4*m);


		g4.O1132(240,240,50,255,
		         0,150,0  ,255   );
	
		g4.O1145(1*m);
		f.O1128(g4,2*m,2*m);

		// The gloss covers only the upper half, less the inset.
		O1106 g5 = new O1106(width-6*m,height/2-3*m);


		g5.O1132(255 ,255,255,100,
		         245 ,255,245 ,160 );
		
		g5.O1145(1*m);
		f.O1128(g5,3*m,3*m);


		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}


public Texture2D O569(int width, int height)
	{
		int m = 1;
		if(height>=64)m=2;
		if(height>=128)m=3;

		O539 = 4*m;

		O1106 f = new O1106(width,height);
		f.O1112(20,20,20,188);
		f.O1145(2*m);


		O1106 g3 = new O1106(width-2*m,height-2*m);
		g3.O1132(255,255,255,255 ,
		          123 ,109,74  ,255);

		g3.O1145(2*m);
		f.O1128(g3,1*m    ,1*m    );

		
		O1106 g4 = new O1106(width-4*m,height-4*m);


		g4.O1132(222,219,206,255,
		         165,158,123  ,255   );
	
		g4.O1145(1*m);
		f.O1128(g4,2*m,2*m);

		O1106 g5 = new O1106(width-6*m,height/2-3*m);


		g5.O1132(255 ,255,255,100,
		         245 ,245,245 ,160 );
		
		g5.O1145(1*m);
		f.O1128(g5,3*m,3*m);


		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}


	public Texture2D O572(int width, int height)
	{
		int m = 1;
		if(height>=64)m=2;
		if(height>=128)m=3;

		O539 = 4*m;

		O1106 f = new O1106(width,height);
		f.O1112(0,0,0,0);



		// Leaves an 8-pixel transparent margin on each side; the layers below are offset by +8 to
		// sit inside it.
		width -=16;
		height -=16;


		O1106 g3 = new O1106(width-1*m,height-1*m);
		g3.O1112(20,20,20,188);

		g3.O1145(2*m);
		f.O1128(g3,1*m      +8    ,1*m     +8  );

		
		O1106 g31 = new O1106(width-2*m,height-2*m);
		g31.O1132(255,255,255,255 ,
		          123 ,109,74  ,255);

		g31.O1145(2*m);
		f.O1128(g31,1*m      +8    ,1*m     +8  );

		
		O1106 g4 = new O1106(width-4*m,height-4*m);


		g4.O1132(222,219,206,255,
		         165,158,123  ,255   );
	
		g4.O1145(1*m);
		f.O1128(g4,2*m +8,2*m+8);

		O1106 g5 = new O1106(width-6*m,height/2-3*m);


		g5.O1132(255 ,255,255,100,
		         245 ,245,245 ,160 );
		
		g5.O1145(1*m);
		f.O1128(g5,3*m+8,3*m+8);


		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}

	 
	public Texture2D O575(int width, int height)
	{
		int m = 1;
		int p4=2;
		if(height>=64)m=2;
		if(height>=128)m=3;

		// Unlike the related methods, the corner value and O539 use the fixed p4, while the insets
		// still scale with m.
		O539 = 4*p4;

		O1106 f = new O1106(width,height);
		f.O1112(20,20,20,188);
		f.O1145(2*m);


		O1106 g3 = new O1106(width-2*m,height-2*m);
		g3.O1132(255,255,255,255 ,
		          128 ,0,0 ,255);

		g3.O1145(2*p4);
		f.O1128(g3,1*m    ,1*m    );

		
		O1106 g4 = new O1106(width-4*m,height-4*m);


		g4.O1132(255,52,66 ,255,
		         222,4 ,0  ,255   );
	
		g4.O1145(1*p4);
		f.O1128(g4,2*m,2*m);

		O1106 g5 = new O1106(width-6*m,height/2-3*m);


		g5.O1132(255 ,255,255,100,
		         245 ,245,245 ,160 );
		
		g5.O1145(1*p4);
		f.O1128(g5,3*m,3*m);


		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}

	 

	public Texture2D O578(int width, int height, int border, byte red, byte green, byte blue)
	{
		O1106 f = new O1106(width,height);

		f.O1112 (128,128,128,255   );



		// The colour fill is smaller than the canvas by border and anchored at 0,0, so the base
		// colour stays visible along the right and bottom edges.
		O1106 g3 = new O1106(width-border,height-border);

		g3.O1112  (red,green,blue    , 255 );

		g3.O1145(border);

		f.O1128(g3,0,0);


		// Light strips drawn last along the left and top edges give a raised bevel.
		O1106 g4 = new O1106(border,height);
		g4.O1112 (255 ,255,255 ,255   );
		g4.O1145 (border);
		f.O1128(g4,0,0);

		O1106 g5 = new O1106(width,border);
		g5.O1112  (255,255,255  , 255 );
		g5.O1145(border);
		f.O1128(g5,0,0);

		f.O1145(border);



		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;


		return O538;


	}
 
	public Texture2D O585(int width, int height, int border, byte red, byte green, byte blue)
	{
		O1106 f = new O1106(width,height);

		f.O1112 (150,150,150,255   );


		// Same layout as O578, but the darker left and top strips make it look pressed in.
		O1106 g3 = new O1106(width-border,height-border);
		g3.O1112  (red,green,blue    , 255 );
		g3.O1145(border);
		f.O1128(g3,0,0);


		O1106 g4 = new O1106(border,height);
		g4.O1112 (100 ,100,100 ,255   
		          );
		g4.O1145(border);
		f.O1128(g4,0,0);

		O1106 g5 = new O1106(width,border);
		g5.O1112  (100,100,100  , 255 );
		g5.O1145(border);
		f.O1128(g5,0,0);

		f.O1145(border);



		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;


		return O538;


	}


 
	public Texture2D O592(int width,int height)
	{

		// Border is 3% of width, truncated: a width of 100 gives 3.
		float p= (float)width *.03f;

		float c= 200;
		return O578(width,height,(int)p,(byte)c,(byte)c,(byte)0);


	}
 
	public Texture2D O595(int width,int height)
	{

		float p= (float)width *.03f;
		float c= 128;
		return O585(width,height,(int)p,(byte)c,(byte)c,(byte)0);


	}


	public O1106 O598(int size, int red, int green, int blue)
	{


		int delta23 = size;

		 
		int flipper = size;


		int kkk = size/2;

		O1106 f = new O1106(delta23,flipper);

		f.O1112  (  (byte)red,(byte)green,(byte)blue    ,255)  ;

		// A corner value of half the size turns the square into a disc.
		f.O1145(kkk);

		return f;


	}


	public Texture2D O603(int size, int red, int green, int blue)
	{


		// The ring width is 6% of size: for 100, delta23 is 6, so the half-bright disc is 94
		// across at offset 3 and the full colour disc is 88 across at offset 6.
		int delta23 = (int)( (float)size *.06f );


		 
		int flipper = size;


		O1106 f = O598(size-delta23*2,red,green,blue);



		O1106 f3 = O598(size-delta23,(int)((float)red*.5f),(int)((float)green*.5f),(int)((float)blue*.5f));
	

		O1106 f2 = O598(flipper,0,0,0);


		// Order matters: the darker ring goes on first and the full colour disc is drawn over it.
		f2.O1128(f3,delta23/2,delta23/2);
		f2.O1128(f,delta23,delta23);


		O538 = f2.O1147();

		O538.filterMode = FilterMode.Bilinear;

		return O538;
	}

	public Texture2D O608(int width, int height)
	{
		O1106 f = new O1106(width,height);
		f.O1117  ( 
			    200,200,200  ,        
		        96 ,96,96      
			) ;
		f.O1145(16);
		{
		
			int delta=16;
			O1106 f2 = new O1106(width-delta*2,height-delta*2);
			f2.O1112  (0,0,0,
				255);
			f2.O1145(16);	
			// Drawn with O1124 instead of O1128, so the black inner panel is combined in a
			// different way.
			f.O1124(f2,delta,delta);
		}

		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;

		return O538;
	}


	public Texture2D O611(int  width, int  height)
	{
		//BG
		O1106 f = new O1106(width,height);


		f.O1112(20,20,20,180);
		f.O1145(8);

		// Each step below changes ccc only for the layer that follows, and paired steps cancel, so
		// insets are 2, 3, 3, 11, 15 and 11.
		int ccc = 0;
		ccc+=2;
		O1106 fg = new O1106(width-ccc*2,height-ccc*2);
		fg.O1132(255,255,255,96,255,255,255  ,96);
		fg.O1145(8);
		f.O1128(fg,ccc,ccc);

		O1106 f7 = new O1106(width-ccc*2,(int)((float)height*.05f));
		f7.O1132(255,255,255,255,255,255,255  ,96);
		f7.O1145(8);
		f.O1128(f7,ccc,ccc);

		ccc +=1;
		O1106 fh = new O1106(width-ccc*2,height-ccc*2);
		fh.O1132(0,0,0,255,0,0,0  ,255);
		fh.O1145(8);
		f.O1128(fh,ccc,ccc);

		ccc -=1;
		ccc +=1;
		// A top gloss band 10% of the height that fades out to transparent.
		O1106 f10 = new O1106(width-ccc*2,(int)((float)height*.1f));
		f10.O1132(150,150,150,200,0,0,0  ,0);
		f10.O1145(8);
		f.O1128(f10,ccc,ccc);



		ccc += 8;
		O1106 fi = new O1106(width-ccc*2,height-ccc*2);
		fi.O1132(0,112,53,255,0,96,0  ,255);
		fi.O1145(8);
		f.O1128(fi,ccc,ccc);

		ccc += 4;
		O1106 fj = new O1106(width-ccc*2,height-ccc*2);
		fj.O1112(0,165,80,255);
		fj.O1145(8);
		f.O1128(fj,ccc,ccc);

		ccc -= 4;
		ccc += 4;
		O1106 f13 = new O1106(width-ccc*2,(int)((float)height*.45f));
		f13.O1132(200,200,200,255,200,200,200  ,0);
		f13.O1145(8);
		f.O1128(f13,ccc,ccc);


	
		ccc -= 4;

		  
		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}


	public Texture2D O614(int width, int height)
	{
		O1106 f = new O1106(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		// The corner value is 5% through IntRect.ScaledMaxSide and overrides the starting 4.
		delta = f1.ScaledMaxSide(0.05f);

		f.O1112(128,128,128,128);
		f.O1145(delta);

		f1.Inset(1);
		O1106 f12 = new O1106(f1.width,f1.height);
		f12.O1132(0,100,0,255,0,64  ,0,255);
		f12.O1145(delta);
		f.O1128(f12,f1.x,f1.y);

 
		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}


	public Texture2D O617(int width, int height)
	{
		O1106 f = new O1106(width,height);


	int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);

		f.O1112(48,24,32,255);
		f.O1145(delta);


		f1.Inset(4);
		O1106 f2 = new O1106(f1.width,f1.height);
		f2.O1132(100,0,80  ,255,    100,0,80  ,255);
		f2.O1145(delta);
		f.O1128(f2,f1.x,f1.y);



		f1.Inset(1);
		// Half-height highlight placed over the top of the inner panel.
		O1106 f7 = new O1106(f1.width,f1.height/2);
		f7.O1132(255,200,220  ,255,    120,0,80  ,255);
		f7.O1145(delta);
		f.O1128(f7,f1.x,f1.y);



		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}

	public Texture2D O620(int width, int height)
	{
		O1106 f = new O1106(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);
		
		f.O1112(48,24,32,255);
		f.O1145(delta);
		
		
		f1.Inset(4);
		O1106 f2 = new O1106(f1.width,f1.height);
		f2.O1132(100,0,80  ,255,    100,0,80  ,255);
		f2.O1145(delta);
		f.O1128(f2,f1.x,f1.y);
		
		
		
		f1.Inset(1);
		O1106 f7 = new O1106(f1.width,f1.height/2);
		f7.O1132(255,200,220  ,255,    120,0,80  ,255);
		f7.O1145(delta);
		f.O1128(f7,f1.x,f1.y);
		
		
		
		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;
		
		
	}
	

	public Texture2D O623(int width, int height)
	{
		O1106 f = new O1106(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);
		
		f.O1112(255,255,255,255);
		f.O1145(delta);
		
		
		f1.Inset(4);
		O1106 f2 = new O1106(f1.width,f1.height);
		f2.O1132(100,0,80  ,255,    100,0,80  ,255);
		f2.O1145(delta);
		f.O1128(f2,f1.x,f1.y);
		
		
		
		f1.Inset(1);
		O1106 f7 = new O1106(f1.width,f1.height/2);
		f7.O1132(255,200,220  ,255,    120,0,80  ,255);
		f7.O1145(delta);
		f.O1128(f7,f1.x,f1.y);
		
		
		
		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;
		
		
	}

	public Texture2D O626(int width, int height)
	{
		O1106 f = new O1106(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);
		
		f.O1112(0,0,0,255);
		f.O1145(delta);
		
		
		f1.Inset(8);
		O1106 f2 = new O1106(f1.width,f1.height);
		f2.O1132(16,16,16  ,255,    16,16,16  ,255);
		f2.O1145(delta);
		f.O1128(f2,f1.x,f1.y);
		
		
		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;
		
		
	}

	public Texture2D O629(int width, int height)
	{
		O1106 f = new O1106(width,height);


		int delta = 4;
		IntRect f1 = new IntRect(width,height);
		delta = f1.ScaledMaxSide(0.05f);
		
		f.O1112(255,0,0,255);
		f.O1145(delta);
		
		
		f1.Inset(8);
		O1106 f2 = new O1106(f1.width,f1.height);
		f2.O1132(16,16,16  ,255,    16,16,16  ,255);
		f2.O1145(delta);
		f.O1128(f2,f1.x,f1.y);
		
		
		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;
		
		
	}


	public Texture2D O632(int  width, int  height)
	{

		int p3 = 2;

		int minDimension=width;
		if(height<width) minDimension=height;
		// Corner is 1/8 of the shorter side plus 2, capped at 20; for 64x64 it is 10. O539 exposes
		// the value.
		int t1 = (int)((float)minDimension  *.125f )+p3;
		if(t1>20) t1=20;
	 	
		O539 = t1;


		O1106 f = new O1106(width,height);
		f.O1112(20,20,20,188);
		f.O1145(t1);


		// Insets and sizes are fixed fractions of the canvas plus p3, so the layers keep their
		// proportions at any size.
		O1106 f3 = new O1106((int)((float)width*.9667f),(int)((float)height*.9667f));
		f3.O1132(255,255,255,255,
				0,100,0  ,255);
		f3.O1145((int)((float)t1*.94f));
		f.O1128(f3,(int)((float)width*.0117f)+p3,(int)((float)height*.0117f)+p3);

		
		O1106 f4 = new O1106((int)((float)width*.9375f),(int)((float)height*.9277f));



		f4.O1132(240,240,50,255,
		         0,150,0  ,255   );
		f4.O1145((int)((float)t1*.875f));
		f.O1128(f4,(int)((float)width*.0234f)+p3,(int)((float)height*.0234f)+p3);

		O1106 f5 = new O1106((int)((float)width*.9082f),(int)((float)height*.478f));



		f5.O1132(255 ,255,255,100,
		         245 ,255,245  ,160   );
		f5.O1145((int)((float)t1*1.3f));
		f.O1128(f5,(int)((float)width*.039f)+p3,(int)((float)height*.039f)+p3);


		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}

	 

	public Texture2D O635(int width, int height)
	{

		int hw = width;
		int hh = height;
	
		if(height<width)
		{
		
			hw = height;
			hh=width;
		}
		
		// 2% of the longer side, capped at a quarter of the shorter; delta drops to 1 when the
		// shorter side is below 4.
		int thickness=(int)((float)hh  *.02f );
		if(thickness>hw/4)thickness=hw/4;
		int delta=2;
		if(hw<delta*2)delta=1;
	
	
		O1106 f=new O1106(width,height);

		IntRect f1=new IntRect(width,height);
	
	
	
		f.O1112(20,20,20,220);
		f.O1145(thickness);
	
	
		f1.Inset(delta);
		O1106 f2 = new O1106(f1.width,f1.height);
		f2.O1132(150,200,0,255,
		          100,100,0  ,255);

		f2.O1145(thickness);
		f.O1128(f2,f1.x,f1.y);



		f1.Inset(delta);

		O1106 f3 = new O1106(f1.width,f1.height);
		
		f3.O1132(0,32,0,255,
		         64,128,64  ,255);
		
		f3.O1145(thickness);
		f.O1128(f3,f1.x,f1.y);
	
	
		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;

	}


	 

	public Texture2D O638(int width, int height)
	{

		int p3 = 2;


		int minDimension=width;
		if(height<width) minDimension=height;
		int t1 = (int)((float)minDimension  *.125f )+p3;
		// Same scheme as O632 but capped at 16, with thinner fractional insets.
		if(t1>16) t1=16;
	 	
		O539 = t1;


		O1106 f = new O1106(width,height);
		f.O1112(20,20,20,220);
		f.O1145(t1);

		
		O1106 f3 = new O1106((int)((float)width*.98f),(int)((float)height*.98f));
		f3.O1132(255,255,255,255 ,
				0,100,0  ,255);
		f3.O1145((int)((float)t1*.94f));
		f.O1128(f3,(int)((float)width*.01f)+p3,(int)((float)height*.01f)+p3);

		
		O1106 f4 = new O1106((int)((float)width*.96f),(int)((float)height*.96f));



		f4.O1132(240,240,50,255 ,
		         0,150,0  ,255   );
		f4.O1145((int)((float)t1*.875f));
		f.O1128(f4,(int)((float)width*.02f)+p3,(int)((float)height*.02f)+p3);

		O1106 f5 = new O1106((int)((float)width*.94f),(int)((float)height*.478f));



		f5.O1132(255 ,255,255,100,
		         245 ,255,245  ,160   );
		
		f5.O1145((int)((float)t1*1.3f));
		f.O1128(f5,(int)((float)width*.03f)+p3,(int)((float)height*.039f)+p3);



		O538 = f.O1147();
		O538.filterMode = FilterMode.Bilinear;
		return O538;


	}

	 

	public Texture2D O641(int width, int height)
	{

		return O575(width,height);

	}

}
