using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Memory screen.
/// Everything about the ingame memory.
/// Fusion of all info that relates with arrays that needs by UI
/// </summary>
public struct memoryScreen
{
	public int[,] rowFix;
	public int[,] colFix;
	public int[,] intMatrix;
	public bool[,] boolLock;
	/// <summary>
	/// Reset's row and col must not exceed these sizes, since it indexes the arrays with them.
	/// </summary>
	public memoryScreen(int row,int col)
	{
		intMatrix=new int[row, col];
		rowFix=new int[row, col];
		colFix=new int[row, col];
		boolLock =new bool[row, col];
	}
	/// <summary>
	/// Create a new list that its cells are not cleared.
	/// </summary>
	/// <param name="row">Row.</param>
	/// <param name="col">Col.</param>
	public void Reset(int row,int col)
	{
		if (row==4&&col==3)
		{
			for (int q = 0; q < row; q++)
			{
				for (int w = 0; w < col; w++)
				{
					// Cells skipped in the last row keep whatever values they held before.
					if (q==3&&w>0)continue;
					// Numbers run row by row from 1; with col 3, cell (1,2) gets 1*3+2+1 = 6.
					intMatrix[q, w] =q*col+w+1;
					rowFix[q, w]=q;
					colFix[q, w]=w;
					if (q==3&&w==0)
					{
						intMatrix[q,w]=0;
						rowFix[q,w]=3;
						colFix[q,w]=1;
					}
					
				}
			}	
		}
		else
		{
			for (int q = 0; q < row; q++)
			{
				for (int w = 0; w < col; w++)
				{
					if (q==4&&w>1)continue;
					intMatrix[q, w] =q*col+w+1;
					rowFix[q, w]=q;
					colFix[q, w]=w;
					if (q==4)
					{
						if (w==0)
						{
							intMatrix[q,w]=17;
							rowFix[q,w]=4;
							colFix[q,w]=1;
							
						}
						else if (w==1)
						{
							intMatrix[q,w]=18;
							rowFix[q,w]=4;
							colFix[q,w]=2;
							
						}
					}
					
				}
			}	
		}
	}
	
}
