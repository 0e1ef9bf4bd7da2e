$(function () {
	$.get(abp.appPath + 'api/mix/mix-record/material-stat', materials => echartsHelper.draw(document.getElementById('MixMaterialHomeWidget'), {
		tooltip: {},
		legend: {},
		dataset: { source: [['Material', 'Design', 'Actual'], ...materials.map(x => [x.material, x.design, x.actual])] },
		xAxis: { type: 'category' },
		yAxis: {},
		series: [{ type: 'bar' }, { type: 'bar' }]
	}));
});
