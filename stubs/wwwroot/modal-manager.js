// Stand-in for abp.ModalManager of ABP's unserved packages.
abp.ModalManager = function (viewUrl) {
	var callbacks = [];
	this.onResult = callback => callbacks.push(callback);
	this.open = args => $.get(viewUrl, args, html => {
		var $container = $('<div>').html(html).appendTo('body');
		var modal = new bootstrap.Modal($container.find('.modal').on('hidden.bs.modal', () => $container.remove())[0]);
		$container.find('form').submit(function () {
			$.post(this.action, $(this).serialize(), () => {
				modal.hide();
				callbacks.forEach(callback => callback());
			});
			return false;
		});
		modal.show();
	});
};
