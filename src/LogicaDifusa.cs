/*
 * Provides static fuzzy-logic helpers: membership functions map a value to a degree from 0 to 1 by
 * step, ramp, triangle or trapezoid shape, and min, max and complement operators combine degrees,
 * which EvaluaBinario uses to score one rule set.
 */
using UnityEngine;

public class LogicaDifusa : MonoBehaviour {
	/// <summary>
	/// Step membership: 0 up to and including x0, 1 above it.
	/// </summary>
	public static float FuncionBool(float x, float x0){
	    float ValFuzzify = 0;
	    if( x <= x0 )
	    {
	        ValFuzzify = 0;
	    }
	    else
	    {
	        ValFuzzify = 1;
	    }
	    return ValFuzzify;
	}




	/// <summary>
	/// Reverse step: 1 below x0 and 0 from x0 on, so at x equal to x0 both step functions return 0.
	/// </summary>
	public static float FuncionBoolInversa(float x, float x0){
	    float ValFuzzify = 0;
	    if( x < x0 )
	    {
	        ValFuzzify = 1;
	    }
	    else
	    {
	        ValFuzzify = 0;
	    }
	    return ValFuzzify;
	}




	public static float FuncionGrado(float x, float x0, float x1){
	    float ValFuzzify = 0;
	    if( x <= x0 )
	    {
	        ValFuzzify = 0;
	    }
	    else if( x > x0 && x< x1 )
	    {
	        // Linear ramp between x0 and x1: with x0 2, x1 6 and x 3 this gives 0.75 - 0.5 = 0.25.
	        ValFuzzify = x / ( x1 - x0 ) - x0 / ( x1 - x0 );
	    }
	    else if( x >= x1 )
	    {
	        ValFuzzify = 1;
	    }
	    return ValFuzzify;
	}

	public static float FuncionGradoInversa(float x, float x0, float x1){
	    float ValFuzzify = 0;
	    if( x <= x0 )
	    {
	        ValFuzzify = 1;
	    }
	    else if( x > x0 && x < x1 )
	    {
	        // Falling ramp, the mirror of the rising one: x0 2, x1 6 and x 3 give -0.75 + 1.5 =
	        // 0.75.
	        ValFuzzify = -(x / ( x1 - x0 )) + x1 / ( x1 - x0 );
	    }
	    else if( x >= x1 )
	    {
	        ValFuzzify = 0;
	    }
	    return ValFuzzify;
	}

	/// <summary>
	/// Peaks at 1 when x equals X1 and falls to 0 at x0 and x2; with 0, 5, 10 and x 7.5 the falling
	/// side gives -1.5 + 2 = 0.5.
	/// </summary>
	public static float FuncionTriangulo(float x, float x0, float X1, float x2){
	    float ValFuzzify = 0;
	    if( x <= x0 )
	    {
	        ValFuzzify = 0;
	    }
	    else if( x > x0 && x <= X1 )
	    {
	        ValFuzzify = x / ( X1 - x0 ) - x0 / ( X1 - x0 );
	    }
	    else if( x > X1 && x <= x2 )
	    {
	        ValFuzzify = -(x / ( x2 - X1 )) + x2 / ( x2 - X1 );
	    }
	    else if( x > x2 )
	    {
	        ValFuzzify = 0;
	    }
	    return ValFuzzify;
	}

	public static float OperadorAND(float a, float b){
	    return Mathf.Min(a, b);
	}

	/// <summary>
	/// Rises over x0 to x1, holds 1 up to x2, then falls to 0 at x3.
	/// </summary>
	public static float FuncionTrapezoide(float x, float x0, float  x1, float x2, float x3){
	    float ValFuzzify = 0;
 
	    if( x <= x0 )
	    {
	        ValFuzzify = 0;
	    }
	    else if( x > x0 && x <= x1 )
	    {
	        ValFuzzify = x / ( x1 - x0 ) - x0 / ( x1 - x0 );
	    }
	    else if( x > x1 && x <= x2 )
	    {
	        ValFuzzify = 1;
	    }
	    else if( x > x2 && x <= x3 )
	    {
	        ValFuzzify = -(x / ( x3 - x2 )) + x3 / ( x3 - x2 );
	    }
	    else if( x > x3 )
	    {
	        ValFuzzify = 0;
	    }
	    return ValFuzzify;
	}

	public static float OperadorOR(float a, float b){
	    return Mathf.Max(a, b);
	}

	/// <summary>
	/// Fuzzy complement: 0.3 becomes 0.7.
	/// </summary>
	public static float OperadorNOT(float a){
	    return 1 - a;
	}

	/// <summary>
	/// Takes the min within each of the ten pairs and the max across all ten; pairs (0.2, 0.8) and
	/// (0.6, 0.5) with the rest zero score max(0.2, 0.5) = 0.5.
	/// </summary>
	public static float EvaluaBinario(float A1,float A2,float B1, float B2,float C1, float C2,float D1, float D2,float E1, float E2,float F1, float F2,float G1, float G2,float H1, float H2,float I1, float I2,float J1, float J2){
	    float AND1=0f;
	    float AND2=0f;
	    float AND3=0f;
	    float AND4=0f;
	    float AND5=0f;
	    float AND6=0f;
	    float AND7=0f;
	    float AND8=0f;
	    float AND9=0f;
	    float AND10=0f;
	    float OR1=0f;
	    float OR2=0f;
	    float OR3=0f;
	    float OR4=0f;
	    float OR5=0f;
 
	    AND1 = OperadorAND(A1,A2);
	    AND2 = OperadorAND(B1,B2);
	    AND3 = OperadorAND(C1,C2);
	    AND4 = OperadorAND(D1,D2);
	    AND5 = OperadorAND(E1,E2);
	    AND6 = OperadorAND(F1,F2);
	    AND7 = OperadorAND(G1,G2);
	    AND8 = OperadorAND(H1,H2);
	    AND9 = OperadorAND(I1,I2);
	    AND10 = OperadorAND(J1,J2);
 
	    OR1 = OperadorOR(AND1,AND2);
	    OR2 = OperadorOR(AND3,AND4);
	    OR3 = OperadorOR(AND5,AND6);
	    OR4 = OperadorOR(AND7,AND8);
	    OR5 = OperadorOR(AND9,AND10);
 
	    return OperadorOR(OR5,OperadorOR(OperadorOR(OR3,OR4),OperadorOR(OR1,OR2)));
	}
}
